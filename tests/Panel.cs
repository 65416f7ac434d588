using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MemoryMap;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the panel as Program.Main does, with default settings, its ini file in a new
// temporary folder holding the given lines, and the memory maps cleared.
internal static class Panel
{
    public static readonly Color Black = Color.FromArgb(unchecked((int)0xFF272727));

    public static readonly string[] Lights = { "LeftFuelQtyLabel", "FuelQtyLabel", "RightFuelQtyLabel", "LeftVacuumLabel",
        "VacuumLabel", "RightVacuumLabel", "VoltageLabel", "Engine1OilPressLabel", "TrimFailLabel" };

    public static MainForm Start(params string[] iniLines)
    {
        InstrumentSettings.lockInstrument = false;
        InstrumentSettings.showBezel = true;
        InstrumentSettings.instrumentLighting = "INTERNAL";
        InstrumentSettings.enableNightMode = true;
        InstrumentSettings.valueReadInterval = 100;
        ApplicationSettings.dataFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(ApplicationSettings.dataFilePath);
        File.WriteAllLines(ApplicationSettings.dataFilePath + "Single_Instrument.ini", iniLines);

        MainForm form = Show();
        Clear<EnviroData.Values>();
        Clear<AcfSystemsData.Values>();
        Clear<FuelData.Values>();
        Clear<AnnunciatorData.Values>();
        Clear<MiscData.Values>();
        return form;
    }

    // Starts another panel on the same ini file.
    public static MainForm Show()
    {
        MainForm form = new MainForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    private static void Clear<T>() where T : struct
    {
        MemoryMapData<T>.data = default(T);
        MemoryMapData<T>.write();
    }

    // Lets the form's timer tick a few times.
    public static void Ticks()
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < 400)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    public static IndicatorWidget Widget(MainForm form)
    {
        return form.Controls.OfType<IndicatorWidget>().Single();
    }

    public static Color Light(MainForm form, string name)
    {
        return ((PerpetuumSoft.Instrumentation.Model.Label)Widget(form).Instrument.GetObject(name)).Fill.Color;
    }

    // The lights that are not black
    public static string[] Lit(MainForm form)
    {
        return Lights.Where(light => Light(form, light) != Black).ToArray();
    }

    public static bool Visible(MainForm form, string group)
    {
        return ((Group)Widget(form).Instrument.GetObject(group)).Visible;
    }

    public static ToolStripMenuItem Item(MainForm form, string name)
    {
        return (ToolStripMenuItem)Widget(form).ContextMenuStrip.Items[name];
    }

    // Raises a control's event as Windows Forms does, through its protected On... method.
    public static void Raise(Control control, string method, EventArgs e)
    {
        control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    // Clicks a menu item that opens the settings dialog, and acts in the dialog once it is open.
    public static void InDialog(ToolStripMenuItem item, Action<ConfigForm> act)
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            ConfigForm dialog = Application.OpenForms.OfType<ConfigForm>().FirstOrDefault(form => form.Visible);
            if (dialog != null)
            {
                timer.Stop();
                // Xvfb has no window manager to activate the dialog, so its Activated is raised here.
                Raise(dialog, "OnActivated", EventArgs.Empty);
                act(dialog);
            }
        };
        timer.Start();
        item.PerformClick();
        timer.Dispose();
    }
}
