/*
 * Exercises the context menu, the zoom and the settings dialog of a real MainForm. It raises the
 * widget's key and wheel handlers through Panel.Raise and clicks its menu items, then checks the
 * form's size, the widget's zoom and what the instrument ini holds. Zoom moves in steps of 0.0075
 * from a 238 by 88 form, so one step up gives 238 × 1.0075 = 239.8 and 88 × 1.0075 = 88.7, rounded
 * to 240 by 89.
 */
using System.Drawing;
using System.Windows.Forms;
using MemoryMap;
using Utility;
using Xunit;

// The context menu, the zoom and the settings dialog.
public class MenuTests
{
    /// <summary>
    /// A delta of 120 is one notch of a standard mouse wheel, and its sign sets the zoom direction.
    /// </summary>
    private static void Wheel(MainForm form, int delta)
    {
        Panel.Raise(Panel.Widget(form), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
    }

    private static void Key(MainForm form, Keys key)
    {
        Panel.Raise(Panel.Widget(form), "OnKeyDown", new KeyEventArgs(key));
    }

    [Fact]
    public void LockWidgetStopsZoomAndResetUntilUnlocked()
    {
        using (MainForm form = Panel.Start())
        {
            ToolStripMenuItem lockItem = Panel.Item(form, "lockWidgetToolStripMenuItem");
            ToolStripMenuItem reset = Panel.Item(form, "resetWidgetToolStripMenuItem");

            // Locking saves ShowButton as True, ignores the wheel and disables reset. Unlocking
            // saves False and lets the next notch zoom one step.
            lockItem.PerformClick();
            Wheel(form, 120);
            Assert.Equal("True", IniFiles.ReadInstrumentIni("SETTINGS", "ShowButton"));
            Assert.Equal(new Size(238, 88), form.Size);
            Assert.False(reset.Enabled);

            lockItem.PerformClick();
            Wheel(form, 120);
            Assert.Equal("False", IniFiles.ReadInstrumentIni("SETTINGS", "ShowButton"));
            Assert.Equal(new Size(240, 89), form.Size);
            Assert.True(reset.Enabled);
        }

        // The launcher's lock holds with no lock state or position saved yet.
        Panel.Start().Dispose();
        // Start sets lockInstrument back to false, so the launcher's lock is set between Start and
        // Show, which builds a new form on the same ini.
        InstrumentSettings.lockInstrument = true;
        using (MainForm form = Panel.Show())
        {
            Key(form, Keys.Add);
            Assert.Equal(new Size(238, 88), form.Size);
        }
    }

    [Fact]
    public void ZoomStepsByKeysAndWheelAndResetsTo100Percent()
    {
        using (MainForm form = Panel.Start())
        {
            Key(form, Keys.Add);
            Assert.Equal(new Size(240, 89), form.Size);
            Assert.Equal(1.0075, double.Parse(IniFiles.ReadInstrumentIni("ZOOM", "Zoom")), 6);

            // Each zoom saves the scale under [ZOOM] Zoom. One step down by key and one by wheel
            // from 1.0075 give 0.9925, and 238 × 0.9925 = 236.2 and 88 × 0.9925 = 87.3, so the
            // form is 236 by 87.
            Key(form, Keys.Subtract);
            Wheel(form, -120);
            Assert.Equal(new Size(236, 87), form.Size);
            Assert.Equal(0.9925, double.Parse(IniFiles.ReadInstrumentIni("ZOOM", "Zoom")), 6);

            // Reset returns the form to 238 by 88 and the scale to 1 but leaves 0.9925 in the ini,
            // so the next panel on that file opens at 236 by 87.
            Panel.Item(form, "resetWidgetToolStripMenuItem").PerformClick();
            Assert.Equal(new Size(238, 88), form.Size);
            Assert.Equal(1, Panel.Widget(form).ZoomScale);
        }
        using (MainForm form = Panel.Show())
        {
            Assert.Equal(new Size(236, 87), form.Size);
        }
    }

    [Fact]
    public void ShowBezelStoresTheOppositeThenDeletesTheSetting()
    {
        using (MainForm form = Panel.Start())
        {
            ToolStripMenuItem bezel = Panel.Item(form, "showBezelToolStripMenuItem");

            // The first click stores the opposite of the default true and hides the bezel's
            // Group1. The second click removes the setting, so reading it gives null, and shows
            // Group1 again.
            bezel.PerformClick();
            Assert.Equal("False", IniFiles.ReadInstrumentIni("Orientation_Settings", "showBezel"));
            Assert.False(Panel.Visible(form, "Group1"));

            bezel.PerformClick();
            Assert.Null(IniFiles.ReadInstrumentIni("Orientation_Settings", "showBezel"));
            Assert.True(Panel.Visible(form, "Group1"));
        }
    }

    [Fact]
    public void SettingsDialogSavesOnOkLoadsOnOpenAndCancelSavesNothing()
    {
        using (MainForm form = Panel.Start())
        {
            ToolStripMenuItem settings = Panel.Item(form, "widgetSettingsToolStripMenuItem");

            // Choosing the alternate mode disables settingsGroupBox. OK saves the mode and the
            // fields, Cancel drops any edits made since, and choosing the default mode and
            // pressing OK enables the box again.
            Panel.InDialog(settings, dialog =>
            {
                Panel.Field<RadioButton>(dialog, "alternateModeRadioButton").Checked = true;
                Panel.Field<TextBox>(dialog, "firstValueTextBox").Text = "7";
                Panel.Field<NumericUpDown>(dialog, "secondLevelUpDown").Value = 1;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Panel.InDialog(settings, dialog =>
            {
                Assert.True(Panel.Field<RadioButton>(dialog, "alternateModeRadioButton").Checked);
                Assert.False(Panel.Field<GroupBox>(dialog, "settingsGroupBox").Enabled);
                Assert.Equal("7", Panel.Field<TextBox>(dialog, "firstValueTextBox").Text);
                Assert.Equal(1, Panel.Field<NumericUpDown>(dialog, "secondLevelUpDown").Value);
                Panel.Field<RadioButton>(dialog, "defaultModeRadioButton").Checked = true;
                Panel.Field<TextBox>(dialog, "firstValueTextBox").Text = "9";
                ((Button)dialog.CancelButton).PerformClick();
            });
            Panel.InDialog(settings, dialog =>
            {
                Assert.True(Panel.Field<RadioButton>(dialog, "alternateModeRadioButton").Checked);
                Assert.Equal("7", Panel.Field<TextBox>(dialog, "firstValueTextBox").Text);
                Panel.Field<RadioButton>(dialog, "defaultModeRadioButton").Checked = true;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Panel.InDialog(settings, dialog =>
            {
                Assert.True(Panel.Field<RadioButton>(dialog, "defaultModeRadioButton").Checked);
                Assert.True(Panel.Field<GroupBox>(dialog, "settingsGroupBox").Enabled);
                ((Button)dialog.CancelButton).PerformClick();
            });
        }
    }

    [Fact]
    public void IndicatorSettingsAreReadAgainAfterTheSettingsDialogCloses()
    {
        using (MainForm form = Panel.Start("[INDICATOR_SETTINGS]", "EmptyTanks=3"))
        {
            AcfSystemsData.data.Battery1PowerOn = 1;
            AcfSystemsData.data.Suction1 = 1;
            AcfSystemsData.data.Suction2 = 1;
            AcfSystemsData.write();
            FuelData.data.FuelQty1 = 4;
            FuelData.data.FuelQty2 = 4;
            FuelData.write();
            AnnunciatorData.data.CWL1 = 1;
            AnnunciatorData.write();
            // With EmptyTanks at 3, the 4 in each tank lights nothing, and CWL1 counts only in
            // signal mode.
            Panel.Ticks();
            Assert.Empty(Panel.Lit(form));

            // Settings written straight into the ini take effect once the dialog closes, even by
            // Cancel. A fuel level of 4 is then below 5 and lights both tanks and the combined
            // light, and switching to signal mode leaves only CWL1's light.
            IniFiles.WriteInstrumentIni("INDICATOR_SETTINGS", "EmptyTanks", "5");
            Panel.InDialog(Panel.Item(form, "widgetSettingsToolStripMenuItem"), dialog => ((Button)dialog.CancelButton).PerformClick());
            Panel.Ticks();
            Assert.Equal(new[] { "LeftFuelQtyLabel", "FuelQtyLabel", "RightFuelQtyLabel" }, Panel.Lit(form));

            IniFiles.WriteInstrumentIni("SIGNAL_SETTINGS", "Enable", "True");
            Panel.InDialog(Panel.Item(form, "widgetSettingsToolStripMenuItem"), dialog => ((Button)dialog.CancelButton).PerformClick());
            Panel.Ticks();
            Assert.Equal(new[] { "LeftFuelQtyLabel" }, Panel.Lit(form));
        }
    }
}
