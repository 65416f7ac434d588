using System;
using System.Collections.Generic;
using System.IO;

namespace Utility
{
    // Reads and writes the instrument ini file ("[SECTION]" lines, "key=value" lines).
    // Section and key names match without regard to case, as in Windows ini files.
    public static class IniFiles
    {
        // Returns null where the file, the section or the key is missing.
        public static string ReadInstrumentIni(string section, string key)
        {
            List<string> lines = readLines();
            int line = findKey(lines, section, key);
            return line < 0 ? null : lines[line].Substring(lines[line].IndexOf('=') + 1).Trim();
        }

        // Sets the key, creating the file and the section as needed.
        // A null key deletes the whole section.
        public static void WriteInstrumentIni(string section, string key, string value)
        {
            List<string> lines = readLines();
            int start = lines.FindIndex(line => isSection(line, section));
            int end = sectionEnd(lines, start);
            int found = findKey(lines, section, key);

            if (key == null)
            {
                if (start >= 0)
                {
                    lines.RemoveRange(start, end - start);
                }
            }
            else if (found >= 0)
            {
                lines[found] = key + "=" + value;
            }
            else
            {
                if (start < 0)
                {
                    lines.Add("[" + section + "]");
                    end = lines.Count;
                }
                lines.Insert(end, key + "=" + value);
            }

            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(ApplicationSettings.iniPathInstrument)));
            File.WriteAllLines(ApplicationSettings.iniPathInstrument, lines);
        }

        private static List<string> readLines()
        {
            return File.Exists(ApplicationSettings.iniPathInstrument) ? new List<string>(File.ReadAllLines(ApplicationSettings.iniPathInstrument)) : new List<string>();
        }

        // True for a "[section]" line; with a null name, for any section line.
        private static bool isSection(string line, string section)
        {
            string trimmed = line.Trim();
            return trimmed.StartsWith("[") && (section == null || string.Equals(trimmed.Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase));
        }

        // The index of the line after the section's last line.
        private static int sectionEnd(List<string> lines, int start)
        {
            int end = lines.FindIndex(start + 1, line => isSection(line, null));
            return end < 0 ? lines.Count : end;
        }

        // The index of the key's line in the section, else -1.
        private static int findKey(List<string> lines, string section, string key)
        {
            int start = lines.FindIndex(line => isSection(line, section));
            if (start < 0)
            {
                return -1;
            }
            return lines.FindIndex(start + 1, sectionEnd(lines, start) - start - 1, line => line.IndexOf('=') > 0
                && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase));
        }
    }
}
