using System;
using System.Globalization;

namespace TelvoLio.Utility
{
    /// <summary>Lenient conversions of database values (null and DBNull give false / 0).</summary>
    public static class ExtensionMethods
    {
        /// <summary>A connection string with the value of one key ("Initial Catalog=" and the like) changed.</summary>
        public static string ChangeTo(this string connectionString, string key, string value)
        {
            int start = connectionString.IndexOf(key, StringComparison.OrdinalIgnoreCase);
            if (start < 0) return connectionString;
            start += key.Length;
            int end = connectionString.IndexOf(';', start);
            return connectionString.Substring(0, start) + value + (end < 0 ? string.Empty : connectionString.Substring(end));
        }

        public static bool ConvertToBool(object value)
        {
            if (value == null || value is DBNull) return false;
            if (value is bool) return (bool)value;
            string text = value.ToString().Trim();
            bool b;
            if (bool.TryParse(text, out b)) return b;
            long n;
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out n)) return n != 0;
            return text.Equals("Y", StringComparison.OrdinalIgnoreCase) || text.Equals("Yes", StringComparison.OrdinalIgnoreCase);
        }

        public static int ConvertToInt32(object value)
        {
            return Parsing.ToInt(value);
        }
    }
}
