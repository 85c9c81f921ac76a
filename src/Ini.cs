using System;
using System.Collections.Generic;
using System.IO;

namespace NorlaTro
{
    /// <summary>
    /// A managed INI file of [section] lines and key=value lines. Section and key names match
    /// without regard to case, and a write keeps every other line as it is.
    /// </summary>
    class Ini
    {
        private string path;

        public Ini(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Changes the key where it stands, or adds it at the end of its section, or adds the
        /// section at the end of the file.
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int insert_at;
            int index = find_key(lines, section, key, out insert_at);
            if (index >= 0)
            {
                lines[index] = key + "=" + value;
            }
            else if (insert_at >= 0)
            {
                lines.Insert(insert_at, key + "=" + value);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// An empty string when the file, the section or the key is missing.
        /// </summary>
        public string ReadValue(string section, string key)
        {
            if (!File.Exists(path))
            {
                return string.Empty;
            }
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int insert_at;
            int index = find_key(lines, section, key, out insert_at);
            return index < 0 ? string.Empty : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Gives the key's line, or -1; insert_at is the line after the section's last key, or -1
        /// when the section is missing.
        /// </summary>
        private static int find_key(List<string> lines, string section, string key, out int insert_at)
        {
            insert_at = -1;
            bool in_section = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    in_section = string.Equals(line.Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (in_section)
                    {
                        insert_at = i + 1;
                    }
                }
                else if (in_section && line.Contains("="))
                {
                    if (string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                    insert_at = i + 1;
                }
            }
            return -1;
        }
    }
}
