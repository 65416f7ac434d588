using System;

namespace Utility
{
    // Where the program keeps its files.
    public static class ApplicationSettings
    {
        // Folder of the ini files, ending in a separator. The program's own folder unless
        // the panel launcher passes another on the command line.
        public static string dataFilePath = AppDomain.CurrentDomain.BaseDirectory;

        // The instrument ini file; MainForm sets it from dataFilePath at start.
        public static string iniPathInstrument;
    }
}
