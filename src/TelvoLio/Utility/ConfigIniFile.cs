using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace TelvoLio.Utility
{
    /// <summary>
    /// Settings kept in the INI file Config.ini in the program's folder. Each DBConnect's catalog
    /// is a section of its own ([tblCompanyDB] holds the transfer-receipt company settings).
    /// </summary>
    public static class ConfigIniFile
    {
        private static readonly object fileLock = new object();

        public static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini"); }
        }

        /// <summary>The value of the key in the connection's section; empty when not set.</summary>
        public static string ReadSetting(DBConnect connection, string key)
        {
            lock (fileLock)
            {
                string section = SectionOf(connection);
                foreach (var entry in ReadSection(File.Exists(FilePath) ? File.ReadAllLines(FilePath) : new string[0], section))
                    if (string.Equals(entry.Key, key, StringComparison.OrdinalIgnoreCase))
                        return Regex.Replace(entry.Value, "%(25|0D|0A)", m => m.Value == "%25" ? "%" : m.Value == "%0D" ? "\r" : "\n");
                return string.Empty;
            }
        }

        /// <summary>Sets the key in the connection's section, adding the section or key where missing.</summary>
        public static void WriteSetting(DBConnect connection, string key, string value)
        {
            lock (fileLock)
            {
                string section = SectionOf(connection);
                var lines = new List<string>(File.Exists(FilePath) ? File.ReadAllLines(FilePath) : new string[0]);
                int start = -1, end = lines.Count;
                for (int i = 0; i < lines.Count; i++)
                {
                    string t = lines[i].Trim();
                    if (t.StartsWith("[") && t.EndsWith("]"))
                    {
                        if (start >= 0) { end = i; break; }
                        if (string.Equals(t.Substring(1, t.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase)) start = i;
                    }
                }
                // A value's line breaks (and %) are written as %0D, %0A (%25), so each value stays on its key's line.
                string line = key + "=" + (value ?? string.Empty).Replace("%", "%25").Replace("\r", "%0D").Replace("\n", "%0A");
                if (start < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                else
                {
                    int found = -1;
                    for (int i = start + 1; i < end; i++)
                    {
                        int eq = lines[i].IndexOf('=');
                        if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) { found = i; break; }
                    }
                    if (found >= 0) lines[found] = line;
                    else
                    {
                        int at = end;
                        while (at > start + 1 && lines[at - 1].Trim().Length == 0) at--;
                        lines.Insert(at, line);
                    }
                }
                File.WriteAllLines(FilePath, lines.ToArray(), Encoding.UTF8);
            }
        }

        /// <summary>Creates the folder the key names (e.g. ProgramDirectory) when it does not exist.</summary>
        public static void CreateDirectory(DBConnect connection, string key)
        {
            string folder = ReadSetting(connection, key);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                Directory.CreateDirectory(folder);
        }

        private static string SectionOf(DBConnect connection)
        {
            return connection == null || string.IsNullOrEmpty(connection.Catalog) ? "General" : connection.Catalog;
        }

        private static IEnumerable<KeyValuePair<string, string>> ReadSection(string[] lines, string section)
        {
            bool inside = false;
            foreach (string raw in lines)
            {
                string t = raw.Trim();
                if (t.Length == 0 || t.StartsWith(";") || t.StartsWith("#")) continue;
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    inside = string.Equals(t.Substring(1, t.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int eq = t.IndexOf('=');
                if (inside && eq > 0)
                    yield return new KeyValuePair<string, string>(t.Substring(0, eq).Trim(), t.Substring(eq + 1).Trim());
            }
        }
    }
}
