using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Drawing.Imaging;
using Utility;
using MemoryMap;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Framework.Drawing;

// Borderless, always-on-top annunciator panel drawn by an instrumentation widget.
// The caution and warning lights are driven by memory mapped simulator data.
// The window can be dragged, zoomed with the mouse wheel or the +/- keys,
// and its position, zoom and options are stored in the instrument ini file.
public sealed class MainForm : Form
{
    // Imports User32.dll (a Windows dll) and allows this program control over a window.
    // Used to let the borderless window be dragged with the mouse.
    [DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, Int32 wMsg, Int32 wParam, Int32 lParam);

    // ReleaseCapture is used to release the mouse capture before a window drag starts
    [DllImport("user32.dll")]
    public static extern bool ReleaseCapture();

    // Command line arguments passed to this program.
    public string[] commandLineArgs = Environment.GetCommandLineArgs();

    // This is used to keep track of the Windows Form's zoom factor.
    double zoom = 1;

    // Boolean that sets the window to locked in or out of live mode
    bool locked = false;

    // Label Colors
    Color labelBlackColor = Color.FromArgb(unchecked((int)0xFF272727));
    /// <summary>
    /// Fuel and vacuum lights use orange. Voltage, oil pressure and trim lights use red.
    /// </summary>
    Color labelRedColor = Color.Red;
    Color labelOrangeColor = Color.Orange;

    // For the empty tank check
    double emptyTankSpecs = 5;

    // For the suction low, stored under the OilPressure key
    double suctionLowSpecs = 0.5;

    // Number of suction and tank lights in use, NumPressure and NumTanks in the ini file
    double numSuctionLow = 2d;
    double numEmptyTanks = 2d;

    // Element Types
    private PerpetuumSoft.Instrumentation.Model.Label LeftFuelQtyLabel;
    private PerpetuumSoft.Instrumentation.Model.Label RightFuelQtyLabel;
    private PerpetuumSoft.Instrumentation.Model.Label LeftVacuumLabel;
    private PerpetuumSoft.Instrumentation.Model.Label RightVacuumLabel;
    private PerpetuumSoft.Instrumentation.Model.Label VoltageLabel;
    private PerpetuumSoft.Instrumentation.Model.Label Engine1OilPressLabel;
    private PerpetuumSoft.Instrumentation.Model.Label FuelQtyLabel;
    private PerpetuumSoft.Instrumentation.Model.Label TrimFailLabel;
    private PerpetuumSoft.Instrumentation.Model.Label VacuumLabel;

    // Annunciator groups
    private PerpetuumSoft.Instrumentation.Model.Group BezelGroup;
    private PerpetuumSoft.Instrumentation.Model.Group NightModeWhiteGroup;
    private PerpetuumSoft.Instrumentation.Model.Group NightModeBlueGroup;

    // Whether the indicator lights are powered (battery on)
    private bool indicatorsEnabled = false;
    // Whether the lights follow the annunciator signals directly
    private bool useNewSignalSystem = false;

    private System.ComponentModel.IContainer components; //required by windows.
    private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget widgetEICASConsole;

    private System.Windows.Forms.Timer Timer1Int;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem widgetSettingsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem lockWidgetToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem showBezelToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem resetWidgetToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem closeWidgetToolStripMenuItem;

    // End of elements of the windows form.

    public MainForm()
    {
        //Required for Windows Form Designer support.
        InitializeComponent();

        // The Utility.StartUp.parseCommandLine method reads the command line parameters
        // sent to this program at initialization and sets the properties AND loads
        // the properties in from the configuration files (ini files).

        if (commandLineArgs.Length >= 12)
        {
            Utility.StartUp.parseCommandLine(commandLineArgs);
            // For example, panel "P1" and instrument number 3 give dataFilePath +
            // "Dual_P1\3_Instrument.ini".
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + @"Dual_" + InstrumentSettings.panelName + @"\" + InstrumentSettings.instrumentNumber + @"_Instrument.ini";

            closeWidgetToolStripMenuItem.Visible = false;
            toolStripSeparator1.Visible = false;

            if (InstrumentSettings.lockInstrument == true)
            {
                this.widgetEICASConsole.ContextMenu = null; //disables the context menu
            }
        }
        else
        {
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + @"Single_Instrument.ini";
        }

        // An unlicensed instrument hides its widget after 10 minutes.
        if (!InstrumentSettings.instrumentLicensed)
        {
            System.Windows.Forms.Timer licenseTimer = new System.Windows.Forms.Timer();
            licenseTimer.Tick += new EventHandler(HideOrHideLicenseTimer);
            // The timer keeps firing every 10 minutes, and each tick hides the widget again.
            licenseTimer.Interval = 60 * 10000; // 10 min - 600,000 milli-seconds
            licenseTimer.Enabled = true;
        }

        // The mouse wheel zooms the widget in and out.
        widgetEICASConsole.MouseWheel += new MouseEventHandler(widgetEICASConsole_MouseWheel);
    }

    // Hides the widget once the unlicensed period has run out.
    private void HideOrHideLicenseTimer(object sender, EventArgs e)
    {
        widgetEICASConsole.Visible = false;
    }

    // This is a custom method used to programmatically, scale the window based
    // on a zoom factor. The Width and Height are created from the original height and width
    // of the instrument which have been resized with a multiplication factor - zoomfactor.
    private void resizeWindowFormWithZoom(double zoomfactor)
    {
        // The size is recomputed from zoom every time rather than scaled from the current size, so
        // rounding never builds up. For example, zoom 1.0075 gives 238 * 1.0075 = 239.785 → 240
        // and 88 * 1.0075 = 88.66 → 89.
        Size = new Size((int)Math.Round(238 * zoomfactor),
            (int)Math.Round(88 * zoomfactor));

        widgetEICASConsole.Size = Size;
        // ZoomScale makes the drawing fill the resized widget.
        widgetEICASConsole.ZoomScale = zoomfactor;
    }

    // This is a custom method used to programatically, increase or decrease the
    // size of the window based upon the delta results acquired from a MouseWheel-event
    // on this widget.
    void widgetEICASConsole_MouseWheel(object sender, MouseEventArgs e)
    {
        if (locked == false)
        {
            // One wheel notch reports Delta 120, so 120 / 1000 / 16 = 0.0075. This is the same
            // step the + and - keys use.
            double deltaChange = (double)e.Delta / 1000 / 16;
            zoom += deltaChange;

            resizeWindowFormWithZoom(zoom);
            saveWindowLocationandsize();
        }
    }

    // Zooms the widget in or out with the + and - keys.
    private void widgetEICASConsole_KeyDown(object sender, KeyEventArgs e)
    {
        double deltaChange = 0;
        if (e.KeyCode == Keys.Add)
        {
            // This matches one mouse wheel notch, 0.0075.
            deltaChange = 0.0075;
        }
        else if (e.KeyCode == Keys.Subtract)
        {
            deltaChange = -0.0075;
        }

        // Other keys leave deltaChange at 0, and a locked widget keeps its zoom, so the window is
        // only resized and saved at its current zoom.
        if (locked == false)
        {
            zoom += deltaChange;
        }
        resizeWindowFormWithZoom(zoom);
        saveWindowLocationandsize();
    }

    // Saves the position of the window relative to its screen, the lock state
    // and the zoom factor to the instrument ini file.
    void saveWindowLocationandsize()
    {
        Screen screen = Screen.FromControl(this);
        int screenIndex = Array.IndexOf(Screen.AllScreens, screen);

        var screenX = screen.Bounds.X;
        var screenY = screen.Bounds.Y;

        // The position is stored relative to the top-left of its own screen. For example, a window
        // at X 2000 on a screen whose bounds start at 1920 is saved as 80.
        var x = Location.X - screenX;
        var y = Location.Y - screenY;

        IniFiles.WriteInstrumentIni("SETTINGS", "ScreenIndex", screenIndex.ToString());
        IniFiles.WriteInstrumentIni("SETTINGS", "LocationX", x.ToString());
        IniFiles.WriteInstrumentIni("SETTINGS", "LocationY", y.ToString());
        IniFiles.WriteInstrumentIni("SETTINGS", "ShowButton", lockWidgetToolStripMenuItem.Checked.ToString());
        // zoom is written with the current culture's number format and read back with
        // double.Parse, which uses the same culture.
        IniFiles.WriteInstrumentIni("ZOOM", "Zoom", zoom.ToString());
    }

    void retriveWindowLocationandSize()
    {
        if (IniFiles.ReadInstrumentIni("SETTINGS", "LocationX") != null)
        {
            var screenIndex = 0;
            if (IniFiles.ReadInstrumentIni("SETTINGS", "ScreenIndex") != null)
            {
                screenIndex = int.Parse(IniFiles.ReadInstrumentIni("SETTINGS", "ScreenIndex"));
            }

            // A saved index beyond the current screen count falls back to the first screen, for
            // example after a monitor has been unplugged.
            if (screenIndex > Screen.AllScreens.Count() - 1)
            {
                screenIndex = 0;
            }

            var screen = Screen.AllScreens[screenIndex];
            var screenX = screen.Bounds.X;
            var screenY = screen.Bounds.Y;

            // LocationY is only read when LocationX exists, because saveWindowLocationandsize
            // always writes both together.
            var x = int.Parse(IniFiles.ReadInstrumentIni("SETTINGS", "LocationX")) + screenX;
            var y = int.Parse(IniFiles.ReadInstrumentIni("SETTINGS", "LocationY")) + screenY;

            this.Location = new System.Drawing.Point(x, y);

            if (IniFiles.ReadInstrumentIni("SETTINGS", "ShowButton") != null)
            {
                // The ShowButton key holds the lock state of the "Lock Widget" menu item.
                // lockInstrument forces the lock on whatever was saved.
                locked = bool.Parse(IniFiles.ReadInstrumentIni("SETTINGS", "ShowButton")) || InstrumentSettings.lockInstrument;
            }
            else
            {
                locked = false;
            }

            lockWidgetToolStripMenuItem.Checked = locked;

            if (IniFiles.ReadInstrumentIni("ZOOM", "Zoom") != null)
            {
                zoom = double.Parse(IniFiles.ReadInstrumentIni("ZOOM", "Zoom"));
            }

        }

        // This runs even when nothing is saved, so the window always gets the size that matches
        // zoom (1 by default).
        resizeWindowFormWithZoom(zoom);
    }

    // Reads the indicator light settings from the instrument .ini file:
    // whether the lights follow the annunciator signals directly, the
    // empty tank and suction limits and how many of these lights are used.
    private void setIndicatorLightSettings()
    {
        if (IniFiles.ReadInstrumentIni("SIGNAL_SETTINGS", "Enable") != null)
        {
            // The comparison is case-sensitive. Only the exact text "True", as bool.ToString
            // writes it, switches the lights to follow the CWL signals.
            useNewSignalSystem = IniFiles.ReadInstrumentIni("SIGNAL_SETTINGS", "Enable") == "True";
        }

        if (IniFiles.ReadInstrumentIni("INDICATOR_SETTINGS", "EmptyTanks") != null)
        {
            emptyTankSpecs = Convert.ToDouble(IniFiles.ReadInstrumentIni("INDICATOR_SETTINGS", "EmptyTanks"));
        }

        if (IniFiles.ReadInstrumentIni("INDICATOR_SETTINGS", "OilPressure") != null)
        {
            suctionLowSpecs = Convert.ToDouble(IniFiles.ReadInstrumentIni("INDICATOR_SETTINGS", "OilPressure"));
        }

        if (IniFiles.ReadInstrumentIni("INDICATOR_SETTINGS", "NumPressure") != null)
        {
            // Only the values 1 and 2 are acted on in the tick. Any other count leaves those
            // lights as they were last set.
            numSuctionLow = Convert.ToDouble(IniFiles.ReadInstrumentIni("INDICATOR_SETTINGS", "NumPressure"));
        }

        if (IniFiles.ReadInstrumentIni("INDICATOR_SETTINGS", "NumTanks") != null)
        {
            numEmptyTanks = Convert.ToDouble(IniFiles.ReadInstrumentIni("INDICATOR_SETTINGS", "NumTanks"));
        }
    }

    // A generic method that is used to set the instrument indication light
    // to either on or off depending upon the switch value being true or false.
    private void setInstrumentIndicatorLight(string indicatorLabel, bool indicatorState)
    {
        // Keys are matched by exact text, and each key is tied to one label below. For example,
        // "LeftFuelQty" drives LeftFuelQtyLabel. An unknown key changes nothing.
        // Left tank empty
        if (indicatorLabel == "LeftFuelQty")
        {
            if (indicatorState)
            {
                LeftFuelQtyLabel.Fill = new SolidFill(labelOrangeColor);
            }
            else
            {
                LeftFuelQtyLabel.Fill = new SolidFill(labelBlackColor);
            }
        }

        // Any tank empty
        if (indicatorLabel == "FuelQty")
        {
            if (indicatorState)
            {
                FuelQtyLabel.Fill = new SolidFill(labelOrangeColor);
            }
            else
            {
                FuelQtyLabel.Fill = new SolidFill(labelBlackColor);
            }

        }

        // Right tank empty
        if (indicatorLabel == "RightFuelQty")
        {
            if (indicatorState)
            {
                RightFuelQtyLabel.Fill = new SolidFill(labelOrangeColor);
            }
            else
            {
                RightFuelQtyLabel.Fill = new SolidFill(labelBlackColor);
            }
        }

        // Left suction low
        if (indicatorLabel == "LeftVacuum")
        {
            if (indicatorState)
            {
                LeftVacuumLabel.Fill = new SolidFill(labelOrangeColor);
            }
            else
            {
                LeftVacuumLabel.Fill = new SolidFill(labelBlackColor);
            }
        }

        // Any suction low
        if (indicatorLabel == "Vacuum")
        {
            if (indicatorState)
            {
                VacuumLabel.Fill = new SolidFill(labelOrangeColor);
            }
            else
            {
                VacuumLabel.Fill = new SolidFill(labelBlackColor);
            }
        }

        // Right suction low
        if (indicatorLabel == "RightVacuum")
        {
            if (indicatorState)
            {
                RightVacuumLabel.Fill = new SolidFill(labelOrangeColor);
            }
            else
            {
                RightVacuumLabel.Fill = new SolidFill(labelBlackColor);
            }
        }

        // Low Voltage
        if (indicatorLabel == "Voltage")
        {
            if (indicatorState)
            {
                VoltageLabel.Fill = new SolidFill(labelRedColor);
            }
            else
            {
                VoltageLabel.Fill = new SolidFill(labelBlackColor);
            }
        }

        // Low Engine Oil Pressure
        if (indicatorLabel == "Engine1OilPress")
        {
            if (indicatorState)
            {
                Engine1OilPressLabel.Fill = new SolidFill(labelRedColor);
            }
            else
            {
                Engine1OilPressLabel.Fill = new SolidFill(labelBlackColor);
            }
        }

        // Trim Fail
        if (indicatorLabel == "TrimFail")
        {
            if (indicatorState)
            {
                TrimFailLabel.Fill = new SolidFill(labelRedColor);
            }
            else
            {
                TrimFailLabel.Fill = new SolidFill(labelBlackColor);
            }
        }
    }

    // This function is a generic method used to set all the intrument indication
    // lights to black on the instrument.
    private void setAllIndicatorLabelModels()
    {
        // One fill object is shared by all nine labels.
        PerpetuumSoft.Framework.Drawing.Fill fill = new PerpetuumSoft.Framework.Drawing.SolidFill(labelBlackColor);
        FuelQtyLabel.Fill = fill;
        LeftFuelQtyLabel.Fill = fill;
        RightFuelQtyLabel.Fill = fill;
        VacuumLabel.Fill = fill;
        LeftVacuumLabel.Fill = fill;
        RightVacuumLabel.Fill = fill;
        TrimFailLabel.Fill = fill;
        Engine1OilPressLabel.Fill = fill;
        VoltageLabel.Fill = fill;
    }

    // Called when the form loads; looks up the instrument elements
    // and sets the initial properties of the instrument.
    private void MainForm_LoadWidget(object sender, System.EventArgs e)
    {
        // Loading all instrument elements
        LeftFuelQtyLabel = this.widgetEICASConsole.Instrument.GetObject("LeftFuelQtyLabel") as PerpetuumSoft.Instrumentation.Model.Label;
        // Each name must match an element in the instrumentation stream. A missing element, or one
        // of another type, leaves the field null.
        FuelQtyLabel = this.widgetEICASConsole.Instrument.GetObject("FuelQtyLabel") as PerpetuumSoft.Instrumentation.Model.Label;
        RightFuelQtyLabel = this.widgetEICASConsole.Instrument.GetObject("RightFuelQtyLabel") as PerpetuumSoft.Instrumentation.Model.Label;
        LeftVacuumLabel = this.widgetEICASConsole.Instrument.GetObject("LeftVacuumLabel") as PerpetuumSoft.Instrumentation.Model.Label;
        VacuumLabel = this.widgetEICASConsole.Instrument.GetObject("VacuumLabel") as PerpetuumSoft.Instrumentation.Model.Label;
        RightVacuumLabel = this.widgetEICASConsole.Instrument.GetObject("RightVacuumLabel") as PerpetuumSoft.Instrumentation.Model.Label;
        VoltageLabel = this.widgetEICASConsole.Instrument.GetObject("VoltageLabel") as PerpetuumSoft.Instrumentation.Model.Label;
        TrimFailLabel = this.widgetEICASConsole.Instrument.GetObject("TrimFailLabel") as PerpetuumSoft.Instrumentation.Model.Label;
        Engine1OilPressLabel = this.widgetEICASConsole.Instrument.GetObject("Engine1OilPressLabel") as PerpetuumSoft.Instrumentation.Model.Label;

        // Lighting
        BezelGroup = this.widgetEICASConsole.Instrument.GetObject("Group1") as Group;
        NightModeWhiteGroup = this.widgetEICASConsole.Instrument.GetObject("NightModeWhiteGroup") as Group;
        NightModeBlueGroup = this.widgetEICASConsole.Instrument.GetObject("NightModeBlueGroup") as Group;

        // Night mode starts hidden
        NightModeWhiteGroup.Visible = false;
        NightModeBlueGroup.Visible = false;

        // Order matters here. The bezel needs BezelGroup, which is looked up above. Location and
        // zoom are applied before the form is shown. The memory maps are opened before the timer
        // starts reading them.
        setWindowFormObjectVisibility();
        setIndicatorLightSettings();
        retriveWindowLocationandSize();
        setMemoryMapping();

        if (InstrumentSettings.lockInstrument == true)
        {
            this.widgetEICASConsole.ContextMenuStrip = null; //disables the context menu that pops up when right click occurs within the instrument
            locked = true; // also when no lock state or position is saved yet
        }

        // Periodic refresh of the memory mapped data
        Timer1Int.Interval = InstrumentSettings.valueReadInterval;
        Timer1Int.Enabled = true;

        // Indicator Lights start switched off
        enableIndicatorLight(false);
    }

    // A custom method created to hide and show the bezel
    // and set the tool strip menu items appropriately on the
    // right-click context menu.
    private void setWindowFormObjectVisibility()
    {
        if (IniFiles.ReadInstrumentIni("Orientation_Settings", "showBezel") != null)
        {
            BezelGroup.Visible = Convert.ToBoolean(IniFiles.ReadInstrumentIni("Orientation_Settings", "showBezel"));

            if (!BezelGroup.Visible)
            {
                showBezelToolStripMenuItem.Text = "Show Bezel";
            }
            else
            {
                showBezelToolStripMenuItem.Text = "Hide Bezel";
            }
            // Checked records that an ini value overrides InstrumentSettings.showBezel. Unchecked
            // means the default is in use.
            showBezelToolStripMenuItem.Checked = true;
        }
        else
        {
            BezelGroup.Visible = InstrumentSettings.showBezel;

            if (!BezelGroup.Visible)
            {
                showBezelToolStripMenuItem.Text = "Show Bezel";
            }
            else
            {
                showBezelToolStripMenuItem.Text = "Hide Bezel";
            }
            showBezelToolStripMenuItem.Checked = false;
        }

        this.widgetEICASConsole.Instrument.Recalculate();
    }

    // A custom method created to open a memory map so that the data can
    // be obtained from the memory mapped data.
    private void setMemoryMapping()
    {
        EnviroData.openOrCreate();
        EnviroData.initialize();

        AcfSystemsData.openOrCreate();
        AcfSystemsData.initialize();

        FuelData.openOrCreate();
        FuelData.initialize();

        AnnunciatorData.openOrCreate();
        AnnunciatorData.initialize();

        MiscData.openOrCreate();
        MiscData.initialize();
    }

    private void widgetEICASConsole_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left)
        {
            // If locked - don't drag or grab as a Hand, just look as a NO symbol
            if (locked == true)
            {
                Cursor.Current = Cursors.No;
            }
            else
            {
                Cursor.Current = Cursors.Hand;

                // Release the mouse capture and let Windows drag the window
                // as if its caption had been clicked.
                ReleaseCapture();
                // ReleaseCapture must come first, because the widget holds mouse capture from this
                // button press. 0xA1 is WM_NCLBUTTONDOWN and 2 is HTCAPTION, so Windows runs its
                // own move loop until the button is released.
                SendMessage(Handle, 0xA1, 2, 0);
            }
        }
    }

    // Saves the window position and size when the form is deactivated.
    private void MainForm_Deactivate(object sender, EventArgs e)
    {
        // A window drag does not save by itself, so the new position is stored here when the form
        // loses focus.
        saveWindowLocationandsize();
    }

    private string formatValue(double value)
    {
        return value.ToString();
    }

    /// <summary>
    /// Called when the primary mouse button has been released; restores the default cursor.
    /// </summary>
    private void widgetEICASConsole_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        this.Cursor = Cursors.Default;
    }

    private void resetWidgetToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The reset zoom is stored later by the next save, for example on deactivate or a zoom
        // change.
        zoom = 1;
        resizeWindowFormWithZoom(zoom);
    }

    private void lockWidgetToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // CheckOnClick has already flipped Checked before this runs, so the new lock state is what
        // gets written.
        IniFiles.WriteInstrumentIni("SETTINGS", "ShowButton", lockWidgetToolStripMenuItem.Checked.ToString());
        locked = lockWidgetToolStripMenuItem.Checked;
    }

    private void showBezelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Checked has already been flipped by CheckOnClick. Unchecking removes the stored setting,
        // so the default bezel visibility returns.
        if (showBezelToolStripMenuItem.Checked == true && showBezelToolStripMenuItem.Text == "Show Bezel")
        {
            IniFiles.WriteInstrumentIni("Orientation_Settings", "showBezel", true.ToString());
        }
        else if (showBezelToolStripMenuItem.Checked == true && showBezelToolStripMenuItem.Text == "Hide Bezel")
        {
            IniFiles.WriteInstrumentIni("Orientation_Settings", "showBezel", false.ToString());
        }
        else
        {
            IniFiles.WriteInstrumentIni("Orientation_Settings", null, null); //Delete Row
        }

        setWindowFormObjectVisibility();
    }

    // The reset menu item is only available while the widget is not locked
    private void lockUnlockWidgetToolStripMenuItem_Click(object sender, EventArgs e)
    {
        resetWidgetToolStripMenuItem.Enabled = !lockWidgetToolStripMenuItem.Checked;
    }

    //On a RIGHT CLICK menu, to get access to the Settings form
    private void SettingsWidgetToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ConfigForm settingsForm = new ConfigForm();

        // Lauch the settings form
        settingsForm.ShowDialog();
        settingsForm.Dispose();

        // Changed limits and counts take effect from the next tick.
        setIndicatorLightSettings();
    }

    // On RIGHT CLICK menu, closes the widget - calls the windows form method - Close()
    private void closeWidgetToolStripMenuItem_Click(object sender, EventArgs e)
    {
        //shutdown the window panel
        this.Close();
    }

    // ****Important Routine below*****
    // Reads the memory mapped data on every timer tick
    // and updates the indicator lights and the night lighting.
    private void Timer1Int_Tick(object sender, EventArgs e)
    {
        // An exception from any read or light update ends the tick at that point. Lights and night
        // groups keep their last state, and the next tick tries again.
        try
        {
            EnviroData.read();
            AcfSystemsData.read();
            FuelData.read();
            AnnunciatorData.read();
            MiscData.read();

            // indicatorsEnabled still holds the battery state from the previous tick, because
            // enableIndicatorLight runs after this block. Lights start following the data one
            // tick after a battery comes on, and go black on the same tick the batteries go off.
            if (indicatorsEnabled == true)
            {
                if (useNewSignalSystem == true)
                {
                    this.setInstrumentIndicatorLight("LeftFuelQty", (AnnunciatorData.data.CWL1 > 0));
                    this.setInstrumentIndicatorLight("FuelQty", (AnnunciatorData.data.CWL2 > 0));
                    this.setInstrumentIndicatorLight("RightFuelQty", (AnnunciatorData.data.CWL3 > 0));
                    this.setInstrumentIndicatorLight("LeftVacuum", (AnnunciatorData.data.CWL4 > 0));
                    this.setInstrumentIndicatorLight("Vacuum", (AnnunciatorData.data.CWL5 > 0));
                    this.setInstrumentIndicatorLight("RightVacuum", (AnnunciatorData.data.CWL6 > 0));
                    this.setInstrumentIndicatorLight("Voltage", (AnnunciatorData.data.CWL7 > 0));
                    this.setInstrumentIndicatorLight("Engine1OilPress", (AnnunciatorData.data.CWL8 > 0));
                    this.setInstrumentIndicatorLight("TrimFail", (AnnunciatorData.data.CWL9 > 0));
                }
                else
                {
                    double FuelQty1, FuelQty2;
                    if (MiscData.data.Simulator == "Condor")
                    {
                        // For Condor, each quantity is multiplied by 2.2 and divided by 6.02
                        // before the empty check. For example, 10 becomes 10 * 2.2 / 6.02 ≈ 3.65.
                        FuelQty1 = FuelData.data.FuelQty1 * 2.2f / 6.02f;
                        FuelQty2 = FuelData.data.FuelQty2 * 2.2f / 6.02f;
                    }
                    else
                    {
                        FuelQty1 = FuelData.data.FuelQty1;
                        FuelQty2 = FuelData.data.FuelQty2;
                    }

                    // A tank counts as empty only when strictly below the limit. With the default
                    // 5, a reading of exactly 5 leaves the light off.
                    bool outTank1 = FuelQty1 < emptyTankSpecs;
                    bool outTank2 = FuelQty2 < emptyTankSpecs;

                    if (numEmptyTanks == 2)
                    {
                        // With two tanks, the combined light is on if either side is empty. With
                        // one tank, only tank 1 drives it and the side lights are held off.
                        this.setInstrumentIndicatorLight("FuelQty", outTank1 || outTank2);

                        this.setInstrumentIndicatorLight("LeftFuelQty", outTank1);
                        this.setInstrumentIndicatorLight("RightFuelQty", outTank2);
                    }
                    else if (numEmptyTanks == 1)
                    {
                        this.setInstrumentIndicatorLight("FuelQty", outTank1);

                        this.setInstrumentIndicatorLight("LeftFuelQty", false);
                        this.setInstrumentIndicatorLight("RightFuelQty", false);
                    }

                    bool SuctionLow1 = AcfSystemsData.data.Suction1 < suctionLowSpecs;
                    bool SuctionLow2 = AcfSystemsData.data.Suction2 < suctionLowSpecs;

                    if (numSuctionLow == 2)
                    {
                        this.setInstrumentIndicatorLight("Vacuum", SuctionLow1 || SuctionLow2);

                        this.setInstrumentIndicatorLight("LeftVacuum", SuctionLow1);
                        this.setInstrumentIndicatorLight("RightVacuum", SuctionLow2);
                    }
                    else if (numSuctionLow == 1)
                    {
                        this.setInstrumentIndicatorLight("Vacuum", SuctionLow1);

                        this.setInstrumentIndicatorLight("LeftVacuum", false);
                        this.setInstrumentIndicatorLight("RightVacuum", false);
                    }

                    this.setInstrumentIndicatorLight("Voltage", AnnunciatorData.data.LowVoltage > 0);
                    this.setInstrumentIndicatorLight("Engine1OilPress", AnnunciatorData.data.Engine1OilPressLow > 0);
                    this.setInstrumentIndicatorLight("TrimFail", AnnunciatorData.data.AutoPilotTrimFail > 0);
                }
            }

            // The lights are powered while a battery is on
            this.enableIndicatorLight(AcfSystemsData.data.Battery1PowerOn > 0 || AcfSystemsData.data.Battery2PowerOn > 0);

            //Lighting
            if (InstrumentSettings.instrumentLighting == "INTERNAL")
            {
                // Only the group for the selected lighting mode is updated. The other keeps its
                // last visibility, which is hidden from load unless the mode changes at run time.
                NightModeWhiteGroup.Visible = (EnviroData.data.IsDark > 0.0) && (InstrumentSettings.enableNightMode == true);
            }
            else if (InstrumentSettings.instrumentLighting == "AIRCRAFT")
            {
                NightModeBlueGroup.Visible = (EnviroData.data.IsDark > 0.0) && (InstrumentSettings.enableNightMode == true);
            }
        }
        catch
        {
            // Don't do anything
        }
    }

    // Switches the indicator lights on or off; when switched off
    // all lights are set to black.
    private void enableIndicatorLight(bool enabled)
    {
        // Switching off blacks out all labels at once. Switching on changes no label here; the
        // next tick sets them.
        if (enabled == false)
        {
            setAllIndicatorLabelModels();
        }

        indicatorsEnabled = enabled;
    }

    // Overrides the Dispose method in Windows.Forms.Form
    // in order to release the components.
    protected override void Dispose(bool disposing)
    {
        // required for releasing resources

        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.widgetEICASConsole = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
        this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.widgetSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.lockWidgetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showBezelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.resetWidgetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.closeWidgetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.Timer1Int = new System.Windows.Forms.Timer(this.components);
        this.contextMenuStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // widgetEICASConsole
        // 
        this.widgetEICASConsole.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.widgetEICASConsole.ContextMenuStrip = this.contextMenuStrip;
        this.widgetEICASConsole.Cursor = System.Windows.Forms.Cursors.Default;
        this.widgetEICASConsole.HideFocusRectangle = true;
        this.widgetEICASConsole.InstrumentationStream = resources.GetString("EICASConsole.InstrumentationStream");
        this.widgetEICASConsole.Location = new System.Drawing.Point(0, 0);
        this.widgetEICASConsole.Maximum = 0;
        this.widgetEICASConsole.Minimum = 0;
        this.widgetEICASConsole.Name = "widgetEICASConsole";
        this.widgetEICASConsole.Size = new System.Drawing.Size(236, 88);
        this.widgetEICASConsole.SliderName = "";
        this.widgetEICASConsole.TabIndex = 1;
        this.widgetEICASConsole.KeyDown += new System.Windows.Forms.KeyEventHandler(this.widgetEICASConsole_KeyDown);
        this.widgetEICASConsole.MouseDown += new System.Windows.Forms.MouseEventHandler(this.widgetEICASConsole_MouseDown);
        this.widgetEICASConsole.MouseUp += new System.Windows.Forms.MouseEventHandler(this.widgetEICASConsole_MouseUp);
        // 
        // contextMenuStrip
        // 
        this.contextMenuStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.widgetSettingsToolStripMenuItem,
        this.lockWidgetToolStripMenuItem,
        this.showBezelToolStripMenuItem,
        this.toolStripSeparator2,
        this.resetWidgetToolStripMenuItem,
        this.toolStripSeparator1,
        this.closeWidgetToolStripMenuItem});
        this.contextMenuStrip.Name = "contextMenuStrip";
        this.contextMenuStrip.Size = new System.Drawing.Size(186, 126);
        // 
        // widgetSettingsToolStripMenuItem
        // 
        this.widgetSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("widgetSettingsToolStripMenuItem.Image")));
        this.widgetSettingsToolStripMenuItem.Name = "widgetSettingsToolStripMenuItem";
        this.widgetSettingsToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
        this.widgetSettingsToolStripMenuItem.Text = "Settings...";
        this.widgetSettingsToolStripMenuItem.ToolTipText = "Pilot or Instructor Only - Settings has a password";
        this.widgetSettingsToolStripMenuItem.Click += new System.EventHandler(this.SettingsWidgetToolStripMenuItem_Click);
        // 
        // lockWidgetToolStripMenuItem
        // 
        this.lockWidgetToolStripMenuItem.CheckOnClick = true;
        this.lockWidgetToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("lockWidgetToolStripMenuItem.Image")));
        this.lockWidgetToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lockWidgetToolStripMenuItem.Name = "lockWidgetToolStripMenuItem";
        this.lockWidgetToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
        this.lockWidgetToolStripMenuItem.Text = "Lock Widget";
        this.lockWidgetToolStripMenuItem.ToolTipText = "Pilot or Instructor Only - Locking the widget prevents accidently moving the widge" +
"t on the screen, and locks the widget to prevent the widget from being moving";
        this.lockWidgetToolStripMenuItem.Click += new System.EventHandler(this.lockWidgetToolStripMenuItem_Click);
        this.lockWidgetToolStripMenuItem.Click += new System.EventHandler(this.lockUnlockWidgetToolStripMenuItem_Click);
        // 
        // showBezelToolStripMenuItem
        // 
        this.showBezelToolStripMenuItem.CheckOnClick = true;
        this.showBezelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("showBezelToolStripMenuItem.Image")));
        this.showBezelToolStripMenuItem.Name = "showBezelToolStripMenuItem";
        this.showBezelToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
        this.showBezelToolStripMenuItem.Text = "Show Bezel";
        this.showBezelToolStripMenuItem.Click += new System.EventHandler(this.showBezelToolStripMenuItem_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
        // 
        // resetWidgetToolStripMenuItem
        // 
        this.resetWidgetToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("resetWidgetToolStripMenuItem.Image")));
        this.resetWidgetToolStripMenuItem.Name = "resetWidgetToolStripMenuItem";
        this.resetWidgetToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
        this.resetWidgetToolStripMenuItem.Text = "Reset Widget to 100%";
        this.resetWidgetToolStripMenuItem.Click += new System.EventHandler(this.resetWidgetToolStripMenuItem_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
        // 
        // closeWidgetToolStripMenuItem
        // 
        this.closeWidgetToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeWidgetToolStripMenuItem.Image")));
        this.closeWidgetToolStripMenuItem.Name = "closeWidgetToolStripMenuItem";
        this.closeWidgetToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
        this.closeWidgetToolStripMenuItem.Text = "Close Widget";
        this.closeWidgetToolStripMenuItem.ToolTipText = "Pilot or Instructor Only - Since there is no good way to close a widget - only mi" +
"nimize and maximize are on windows default panels -  the close button does the s" +
"ame as disabling the instrument";
        this.closeWidgetToolStripMenuItem.Click += new System.EventHandler(this.closeWidgetToolStripMenuItem_Click);
        // 
        // Timer1Int
        // 
        this.Timer1Int.Tick += new System.EventHandler(this.Timer1Int_Tick);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DarkSlateGray;
        this.ClientSize = new System.Drawing.Size(236, 88);
        this.ControlBox = false;
        this.Controls.Add(this.widgetEICASConsole);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ForeColor = System.Drawing.SystemColors.ControlText;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "EICASConsole";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.TopMost = true;
        this.TransparencyKey = System.Drawing.Color.DarkSlateGray;
        this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
        this.Load += new System.EventHandler(this.MainForm_LoadWidget);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.widgetEICASConsole_KeyDown);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.widgetEICASConsole_MouseDown);
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.widgetEICASConsole_MouseUp);
        this.contextMenuStrip.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
}
