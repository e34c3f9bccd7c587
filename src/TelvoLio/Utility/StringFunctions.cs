namespace TelvoLio.Utility
{
    /// <summary>
    /// Names and text helpers the FFL transfer window imports statically (using static
    /// TelvoLio.Utility.StringFunctions; written from its calls).
    /// </summary>
    public static class StringFunctions
    {
        /// <summary>The item code column of the transfer's firearm rows.</summary>
        public const string COL_ItemCode = "ItemCode";
    }
}

namespace TelvoLio.Utility.EnumExtension
{
    /// <summary>Text checks the FFL transfer window calls as extension methods.</summary>
    public static class StringExtensions
    {
        /// <summary>True for a null or empty text.</summary>
        public static bool IsNullOrEmpty(this string text)
        {
            return string.IsNullOrEmpty(text);
        }
    }
}
