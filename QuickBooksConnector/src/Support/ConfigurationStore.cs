using System;
using System.Collections.Generic;

namespace QuickBooksConnector
{
    /// <summary>
    /// Provider-wide options (names in CData.Sql.DbOptions), set through QuickBooksConnection.Config and read with a default.
    /// </summary>
    internal sealed class ConfigurationStore
    {
        public static readonly ConfigurationStore Instance = new ConfigurationStore();

        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void SetConfig(string name, string value)
        {
            lock (values)
            {
                if (value == null)
                    values.Remove(name);
                else
                    values[name] = value;
            }
        }

        public string GetConfigAsString(string name)
        {
            lock (values)
            {
                string value;
                return values.TryGetValue(name, out value) ? value : null;
            }
        }

        /// <summary>The setting, or defaultValue where it is not set.</summary>
        public string GetConfigAsString(string name, string defaultValue)
        {
            return GetConfigAsString(name) ?? defaultValue;
        }

        public bool GetConfigAsBoolean(string name, bool defaultValue)
        {
            string value = GetConfigAsString(name);
            bool result;
            return value != null && bool.TryParse(value.Trim(), out result) ? result : defaultValue;
        }

        /// <summary>A comma-separated setting as its trimmed, non-empty parts.</summary>
        public string[] GetConfigAsStringArray(string name, string[] defaultValue)
        {
            string value = GetConfigAsString(name);
            if (value == null)
                return defaultValue;
            return StringHelpers.Split(value, true, ",");
        }
    }
}
