namespace TelvoLio
{
    /// <summary>
    /// Reading helpers for values kept as text (settings, user settings, web results), written
    /// from their callers.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// True for null, empty or white space.
        /// </summary>
        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// The whole number the text holds, 0 when it holds none.
        /// </summary>
        public static int ToInt(this string value)
        {
            int result;
            return int.TryParse(value == null ? null : value.Trim(), out result) ? result : 0;
        }

        /// <summary>
        /// The whole number a cell holds as text, 0 when it holds none (DBNull included).
        /// </summary>
        public static int ToInt(object value)
        {
            return ToInt(System.Convert.ToString(value));
        }

        /// <summary>
        /// True for "true", "yes" or a number other than 0 (case and surrounding spaces ignored).
        /// </summary>
        public static bool ToBool(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return false;
            string text = value.Trim();
            bool flag;
            if (bool.TryParse(text, out flag))
                return flag;
            if (string.Equals(text, "yes", System.StringComparison.OrdinalIgnoreCase))
                return true;
            int number;
            return int.TryParse(text, out number) && number != 0;
        }
    }
}
