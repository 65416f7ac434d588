using System.Drawing;
using System.IO;
using Utility;
using Xunit;

public class StartTests
{
    [Fact]
    public void SingleModeShowsNineBlackLights()
    {
        MainForm form = Panel.Start();

        Assert.Equal(ApplicationSettings.dataFilePath + "Single_Instrument.ini", ApplicationSettings.iniPathInstrument);
        foreach (string light in Panel.Lights)
        {
            Assert.Equal(Color.FromArgb(unchecked((int)0xFF272727)), Panel.Light(form, light));
        }
        form.Close();
    }
}
