/*
 * Drives the real MainForm through the memory maps. Each test starts a panel with Panel.Start and
 * writes values into the maps' data, calling write as the simulator would. It then waits with
 * Panel.Ticks so the form's read timer picks the values up before the lights' colours or the
 * groups' visibility are checked. Settings changed in InstrumentSettings also take effect on the
 * next ticks, without a new panel.
 */
using System.Drawing;
using MemoryMap;
using Utility;
using Xunit;

// The lights and the night lighting, fed through the memory maps as the simulator does.
public class LightTests
{
    [Fact]
    public void LightsFollowTheDataOnlyWhileABatteryIsOn()
    {
        // Start clears every map, so LowVoltage is the only value set and both batteries are off
        // at first.
        using (MainForm form = Panel.Start())
        {
            AnnunciatorData.data.LowVoltage = 1;
            AnnunciatorData.write();
            Panel.Ticks();
            Assert.Empty(Panel.Lit(form));

            // Either battery is enough: Battery2 alone lets LowVoltage show red, and turning it
            // off darkens every light again.
            AcfSystemsData.data.Battery2PowerOn = 1;
            AcfSystemsData.write();
            Panel.Ticks();
            Assert.Equal(Color.Red, Panel.Light(form, "VoltageLabel"));

            AcfSystemsData.data.Battery2PowerOn = 0;
            AcfSystemsData.write();
            Panel.Ticks();
            Assert.Empty(Panel.Lit(form));
        }
    }

    [Fact]
    public void DefaultModeLightsTwoTanksAndTwoPumpsBelowTheDefaultLimits()
    {
        using (MainForm form = Panel.Start())
        {
            AcfSystemsData.data.Battery1PowerOn = 1;
            AcfSystemsData.data.Suction1 = 0.5;
            AcfSystemsData.data.Suction2 = 0.4;
            AcfSystemsData.write();
            FuelData.data.FuelQty1 = 4.9;
            FuelData.data.FuelQty2 = 5;
            FuelData.write();
            AnnunciatorData.data.Engine1OilPressLow = 1;
            AnnunciatorData.data.AutoPilotTrimFail = 1;
            AnnunciatorData.write();
            Panel.Ticks();

            // FuelQty1 at 4.9 and Suction2 at 0.4 light their side lights, while FuelQty2 at 5 and
            // Suction1 at 0.5 stay dark. So the default limits lie above 4.9 and 0.4 and no higher
            // than 5 and 0.5, and a single side is enough to light each combined light.
            Assert.Equal(new[] { "LeftFuelQtyLabel", "FuelQtyLabel", "VacuumLabel", "RightVacuumLabel", "Engine1OilPressLabel", "TrimFailLabel" }, Panel.Lit(form));
            Assert.Equal(Color.Orange, Panel.Light(form, "FuelQtyLabel"));
            Assert.Equal(Color.Orange, Panel.Light(form, "VacuumLabel"));
            Assert.Equal(Color.Red, Panel.Light(form, "TrimFailLabel"));
        }
    }

    [Fact]
    public void DefaultModeUsesTheIniLimitsAndCountsAndConvertsCondorFuel()
    {
        using (MainForm form = Panel.Start("[INDICATOR_SETTINGS]", "EmptyTanks=4", "NumTanks=1", "OilPressure=0.2", "NumPressure=1"))
        {
            AcfSystemsData.data.Battery1PowerOn = 1;
            AcfSystemsData.data.Suction1 = 0.1;
            AcfSystemsData.data.Suction2 = 0.1;
            AcfSystemsData.write();
            FuelData.data.FuelQty1 = 10;
            FuelData.data.FuelQty2 = 1;
            FuelData.write();
            MiscData.data.Simulator = "Condor";
            MiscData.write();
            Panel.Ticks();

            // Condor's 10 is 10 * 2.2 / 6.02 = 3.65, below 4; one tank and one pump light only their
            // combined lights.
            Assert.Equal(new[] { "FuelQtyLabel", "VacuumLabel" }, Panel.Lit(form));

            // Under X-Plane the 10 is taken as it stands, which is not below 4. FuelQty2's 1 still
            // lights nothing, since only one tank counts.
            MiscData.data.Simulator = "X-Plane";
            MiscData.write();
            Panel.Ticks();
            Assert.Equal(new[] { "VacuumLabel" }, Panel.Lit(form));
        }
    }

    [Fact]
    public void SignalModeLightsFollowTheNineSignals()
    {
        using (MainForm form = Panel.Start("[SIGNAL_SETTINGS]", "Enable=True"))
        {
            AcfSystemsData.data.Battery1PowerOn = 1;
            AcfSystemsData.write();
            // CWL1, CWL5 and CWL9 light the first, fifth and ninth of Panel.Lights.
            AnnunciatorData.data.CWL1 = 1;
            AnnunciatorData.data.CWL5 = 1;
            AnnunciatorData.data.CWL9 = 1;
            AnnunciatorData.write();
            Panel.Ticks();

            // The empty tanks and pumps and the trim fail of the default mode don't count here.
            Assert.Equal(new[] { "LeftFuelQtyLabel", "VacuumLabel", "TrimFailLabel" }, Panel.Lit(form));
        }
    }

    [Fact]
    public void NightLightingShowsTheGroupOfTheLightingMode()
    {
        using (MainForm form = Panel.Start())
        {
            // IsDark at 1 with INTERNAL lighting shows the white group. Switching to AIRCRAFT
            // shows the blue one on the next ticks, and turning night mode off hides it, all
            // without a new panel.
            EnviroData.data.IsDark = 1;
            EnviroData.write();
            Panel.Ticks();
            Assert.True(Panel.Visible(form, "NightModeWhiteGroup"));
            Assert.False(Panel.Visible(form, "NightModeBlueGroup"));

            InstrumentSettings.instrumentLighting = "AIRCRAFT";
            Panel.Ticks();
            Assert.True(Panel.Visible(form, "NightModeBlueGroup"));

            InstrumentSettings.enableNightMode = false;
            Panel.Ticks();
            Assert.False(Panel.Visible(form, "NightModeBlueGroup"));
        }
    }
}
