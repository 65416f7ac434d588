using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MemoryMap;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the panel as Program.Main does, with its ini file in a new temporary folder
// and the memory maps cleared.
internal static class Panel
{
    public static MainForm Start()
    {
        ApplicationSettings.dataFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(ApplicationSettings.dataFilePath);
        return Show();
    }

    // Starts another panel on the same ini file.
    public static MainForm Show()
    {
        MainForm form = new MainForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    public static IndicatorWidget Widget(MainForm form)
    {
        return form.Controls.OfType<IndicatorWidget>().Single();
    }

    public static Color Light(MainForm form, string name)
    {
        return ((PerpetuumSoft.Instrumentation.Model.Label)Widget(form).Instrument.GetObject(name)).Fill.Color;
    }

    public static string[] Lights = { "LeftFuelQtyLabel", "FuelQtyLabel", "RightFuelQtyLabel", "LeftVacuumLabel", "VacuumLabel",
        "RightVacuumLabel", "VoltageLabel", "Engine1OilPressLabel", "TrimFailLabel" };
}
