namespace TelvoLio.Utility
{
    /// <summary>Message text building.</summary>
    public static class Strings
    {
        /// <summary>The pattern ({0} the control's name, {1} its text) filled in, as one line of an error list.</summary>
        public static string ConstructErrorString(string pattern, string controlName, string text)
        {
            return string.Format(pattern ?? string.Empty, controlName, text);
        }
    }
}
