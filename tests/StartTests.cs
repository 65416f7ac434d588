/*
 * Checks the form's startup through xUnit facts: a single-instrument start with every light black,
 * positional command-line parsing into the static settings classes, and storing and restoring the
 * window position in the instrument ini file. It also checks closing from the menu item. The facts
 * share those static settings and the ini file.
 */
using System.Drawing;
using Utility;
using Xunit;

public class StartTests
{
    [Fact]
    public void SingleModeShowsNineBlackLights()
    {
        using (MainForm form = Panel.Start())
        {
            Assert.Equal(ApplicationSettings.dataFilePath + "Single_Instrument.ini", ApplicationSettings.iniPathInstrument);
            Assert.All(Panel.Lights, light => Assert.Equal(Panel.Black, Panel.Light(form, light)));
            Assert.True(Panel.Visible(form, "Group1"));
        }
    }

    [Fact]
    public void PanelModeReadsTheLaunchersArgumentsByPosition()
    {
        // Arguments are read by position: the executable name, data path, panel name, instrument
        // number, lock, bezel, lighting, night mode and read interval, then three more values.
        StartUp.parseCommandLine(new[] { "Annunciator.exe", "/tmp/annunciator/", "P1", "3", "True", "False", "AIRCRAFT", "False", "250", "x", "x", "x" });

        Assert.Equal("/tmp/annunciator/", ApplicationSettings.dataFilePath);
        Assert.Equal("P1", InstrumentSettings.panelName);
        Assert.Equal("3", InstrumentSettings.instrumentNumber);
        Assert.True(InstrumentSettings.lockInstrument);
        Assert.False(InstrumentSettings.showBezel);
        Assert.Equal("AIRCRAFT", InstrumentSettings.instrumentLighting);
        Assert.False(InstrumentSettings.enableNightMode);
        Assert.Equal(250, InstrumentSettings.valueReadInterval);
        Assert.False(InstrumentSettings.instrumentLicensed);
    }

    [Fact]
    public void WindowPositionIsStoredOnDeactivateAndRestoredAtStart()
    {
        using (MainForm form = Panel.Start())
        {
            form.Location = new Point(30, 40);
            // The deactivate handler is invoked directly, so the position is written while the
            // form is still open.
            Panel.Raise(form, "OnDeactivate", System.EventArgs.Empty);
        }
        Assert.Equal("0", IniFiles.ReadInstrumentIni("SETTINGS", "ScreenIndex"));
        Assert.Equal("30", IniFiles.ReadInstrumentIni("SETTINGS", "LocationX"));
        using (MainForm form = Panel.Show())
        {
            Assert.Equal(new Point(30, 40), form.Location);
        }

        // A screen that is no longer there falls back to the first.
        IniFiles.WriteInstrumentIni("SETTINGS", "ScreenIndex", "5");
        using (MainForm form = Panel.Show())
        {
            Assert.Equal(new Point(30, 40), form.Location);
        }
    }

    [Fact]
    public void CloseWidgetClosesTheForm()
    {
        // There is no using block here, because the menu click itself must leave the form
        // disposed.
        MainForm form = Panel.Start();
        Panel.Item(form, "closeWidgetToolStripMenuItem").PerformClick();
        Assert.True(form.IsDisposed);
    }
}
