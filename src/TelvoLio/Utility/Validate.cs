namespace TelvoLio.Utility
{
    /// <summary>Checks on entered values.</summary>
    public static class Validate
    {
        /// <summary>True when the text is null, empty or only white space.</summary>
        public static bool isEmpty(string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }
    }
}
