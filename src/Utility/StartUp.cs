namespace Utility
{
    public static class StartUp
    {
        // Reads the panel launcher's command line by position; args[0] is the program.
        // The arguments after args[8] are the launcher's own and not read here.
        public static void parseCommandLine(string[] args)
        {
            ApplicationSettings.dataFilePath = args[1];
            InstrumentSettings.panelName = args[2];
            InstrumentSettings.instrumentNumber = args[3];
            InstrumentSettings.lockInstrument = bool.Parse(args[4]);
            InstrumentSettings.showBezel = bool.Parse(args[5]);
            InstrumentSettings.instrumentLighting = args[6];
            InstrumentSettings.enableNightMode = bool.Parse(args[7]);
            InstrumentSettings.valueReadInterval = int.Parse(args[8]);
        }
    }
}
