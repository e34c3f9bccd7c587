namespace TelvoLio.Acquire
{
    /// <summary>Small value checks of the acquisition windows.</summary>
    public static class convUtils
    {
        /// <summary>True when the text is null, empty or only white space.</summary>
        public static bool isNullOrEmptyCheck(string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }
    }
}
