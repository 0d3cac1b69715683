using System;
using System.Collections.Generic;
using System.IO;

namespace OnePad
{
    /// <summary>
    /// Reads and writes key=value entries under [section] headers of one INI file. Section and key
    /// names match without regard to case, as in Windows INI files.
    /// </summary>
    public class INIUtils
    {
        public string path;

        /// <summary>
        /// Names the file; a relative path is taken from the working folder.
        /// </summary>
        public void IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Sets Key=Value under [Section], adding the file, the section or the key as needed and
        /// keeping every other line. A null value is written as empty.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            string entry = Key + "=" + Value;
            int end;
            int i = FindKey(lines, Section, Key, out end);
            if (i >= 0)
            {
                lines[i] = entry;
            }
            else if (end >= 0)
            {
                lines.Insert(end, entry);
            }
            else
            {
                lines.Add("[" + Section + "]");
                lines.Add(entry);
            }
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// The value of Key under [Section], or "" when the file, the section or the key is absent.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int end;
            int i = FindKey(lines, Section, Key, out end);
            return i < 0 ? "" : lines[i].Substring(lines[i].IndexOf('=') + 1);
        }

        /// <summary>
        /// The index of Key's line in [Section], or -1. end is the index just past the section's
        /// last line, or -1 when there is no such section.
        /// </summary>
        private static int FindKey(List<string> lines, string Section, string Key, out int end)
        {
            end = lines.FindIndex(line => string.Equals(SectionName(line), Section, StringComparison.OrdinalIgnoreCase));
            if (end < 0)
            {
                return -1;
            }
            for (end++; end < lines.Count && SectionName(lines[end]) == null; end++)
            {
                int equals = lines[end].IndexOf('=');
                if (equals >= 0 && string.Equals(lines[end].Substring(0, equals).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    return end;
                }
            }
            return -1;
        }

        /// <summary>
        /// The name inside a "[name]" line, or null for any other line.
        /// </summary>
        private static string SectionName(string line)
        {
            string trimmed = line.Trim();
            if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
            {
                return trimmed.Substring(1, trimmed.Length - 2).Trim();
            }
            return null;
        }
    }
}
