namespace TelvoLio.Utility
{
    /// <summary>Message and export text building.</summary>
    public static class Strings
    {
        /// <summary>The pattern ({0} the control's name, {1} its text) filled in, as one line of an error list.</summary>
        public static string ConstructErrorString(string pattern, string controlName, string text)
        {
            return string.Format(pattern ?? string.Empty, controlName, text);
        }

        /// <summary>A value as one CSV field: quoted, with inner quotes doubled, when it holds a comma, quote or line break.</summary>
        public static string CsvField(object value)
        {
            string text = System.Convert.ToString(value);
            if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
            {
                return text;
            }
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}
