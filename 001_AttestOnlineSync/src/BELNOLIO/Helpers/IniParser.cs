/*
 * Reads a whole ini file at construction into one case-insensitive map keyed by section and key
 * joined with a backslash.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BELNOLIO.Helpers
{
    /// <summary>
    /// Läser en ini-fil: [sektion] och nyckel=värde
    /// </summary>
    public class IniParser
    {
        private readonly Dictionary<string, string> settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IniParser(string filename)
        {
            string section = "";
            foreach (var raw in File.ReadAllLines(filename))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2).Trim();
                else if (line.Contains("=") && !line.StartsWith(";"))
                {
                    var i = line.IndexOf('=');
                    // Splits at the first '=', so a=b=c stores b=c under a; a repeated key keeps
                    // its last value, and lines before any header use an empty section.
                    settings[section + "\\" + line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
        }

        public string GetSetting(string section, string key)
        {
            // Unknown pairs return null.
            return settings.TryGetValue(section + "\\" + key, out var value) ? value : null;
        }
    }
}
