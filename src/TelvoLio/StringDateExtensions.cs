using System;

namespace TelvoLio
{
    /// <summary>Dates read from text (as the licence lookup gives them, e.g. "01/31/2027").</summary>
    public static class StringDateExtensions
    {
        public static DateTime ToDate(this string text)
        {
            return Convert.ToDateTime(text);
        }
    }
}
