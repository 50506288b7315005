using System;
using System.Collections.Generic;
using System.IO;

namespace BLSoft {
    /// <summary>
    /// Reads and writes key=value lines under [section] headers in an ini file. It is managed
    /// code only, because the Windows API for ini files does not exist under Mono. Section and key
    /// names match ignoring case and the spaces around them, as in Windows' own ini files.
    /// </summary>
    public class IniFile {
        string path;

        public IniFile(string path) {
            this.path = path;
        }   // IniFile

        /// <summary>
        /// Returns the value of key under section, or defaultValue where the file, the section or
        /// the key is missing.
        /// </summary>
        public string ReadValue(string section, string key, string defaultValue) {
            List<string> lines = ReadLines();
            int end;
            int index = FindKey(lines, section, key, out end);
            if (index < 0) {
                return defaultValue;
            }
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }   // ReadValue

        /// <summary>
        /// Text that int.Parse can't read throws rather than giving the default, so a bad hand
        /// edit is seen instead of silently lost.
        /// </summary>
        public int ReadValue(string section, string key, int defaultValue) {
            return int.Parse(ReadValue(section, key, defaultValue.ToString()));
        }   // ReadValue

        public bool ReadValue(string section, string key, bool defaultValue) {
            return bool.Parse(ReadValue(section, key, defaultValue.ToString()));
        }   // ReadValue

        /// <summary>
        /// Sets key under section to value, creating the file, the section or the key where it is
        /// missing; every other line is written back as it was.
        /// </summary>
        public void WriteValue(string section, string key, string value) {
            List<string> lines = ReadLines();
            int end;
            int index = FindKey(lines, section, key, out end);
            if (index >= 0) {
                // The key keeps its spelling in the file; only the text after '=' changes.
                lines[index] = lines[index].Substring(0, lines[index].IndexOf('=') + 1) + value;
            } else if (end >= 0) {
                lines.Insert(end, key + "=" + value);
            } else {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            File.WriteAllLines(path, lines);
        }   // WriteValue

        public void WriteValue(string section, string key, int value) {
            WriteValue(section, key, value.ToString());
        }   // WriteValue

        public void WriteValue(string section, string key, bool value) {
            WriteValue(section, key, value.ToString());
        }   // WriteValue

        /// <summary>
        /// A missing file reads as no lines, so every key in it is missing.
        /// </summary>
        List<string> ReadLines() {
            List<string> lines = new List<string>();
            if (File.Exists(path)) {
                lines.AddRange(File.ReadAllLines(path));
            }
            return lines;
        }   // ReadLines

        /// <summary>
        /// Returns the line of key in the first section of that name, or -1. end is the line just
        /// after the section's last line that is not blank, where a new key goes so that blank
        /// lines stay before the next section, or -1 where the section is missing.
        /// </summary>
        static int FindKey(IList<string> lines, string section, string key, out int end) {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++) {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) {
                    if (inSection) {
                        break;
                    }
                    inSection = SameName(line.Substring(1, line.Length - 2), section);
                    if (inSection) {
                        end = i + 1;
                    }
                } else if (inSection && line.Length > 0) {
                    end = i + 1;
                    int equals = line.IndexOf('=');
                    if (equals > 0 && SameName(line.Substring(0, equals), key)) {
                        return i;
                    }
                }
            }
            return -1;
        }   // FindKey

        static bool SameName(string a, string b) {
            return string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);
        }   // SameName

    }       // class IniFile
}           // namespace BLSoft
