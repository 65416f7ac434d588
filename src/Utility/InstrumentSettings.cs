namespace Utility
{
    // Settings of this instrument; the panel launcher passes them on the command line.
    public static class InstrumentSettings
    {
        public static string panelName;
        public static string instrumentNumber;
        public static bool lockInstrument = false;
        public static bool showBezel = true;

        // "INTERNAL" (white night lighting) or "AIRCRAFT" (blue night lighting)
        public static string instrumentLighting = "INTERNAL";
        public static bool enableNightMode = true;

        // Timer interval in milli-seconds between reads of the memory mapped data
        public static int valueReadInterval = 100;

        // The licence check: nothing sets it, so an unlicensed instrument hides its widget.
        public static readonly bool instrumentLicensed = false;
    }
}
