using System;
using System.Globalization;

namespace TelvoLio.Utility
{
    /// <summary>Lenient number reading: null, DBNull, empty or unreadable values give 0.</summary>
    public static class Parsing
    {
        public static int ToInt(object value)
        {
            if (value == null || value is DBNull) return 0;
            if (value is int) return (int)value;
            int result;
            string text = value.ToString().Trim();
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out result)) return result;
            double d;
            if (double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d) && d >= int.MinValue && d <= int.MaxValue) return (int)d;
            return 0;
        }
    }
}
