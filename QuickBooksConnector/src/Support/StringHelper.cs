using System;

namespace QuickBooksConnector
{
    /// <summary>Substrings, splitting and comparison of the provider's text.</summary>
    internal static class StringHelper
    {
        /// <summary>The text from start up to (not including) end.</summary>
        public static string O(string text, int start, int end) { return StringUtil.Substring(text, start, end); }

        /// <summary>The text from start to its end.</summary>
        public static string P(string text, int start) { return StringUtil.SubstringFrom(text, start); }

        /// <summary>The text split at the separator (parts as they stand).</summary>
        public static string[] g(string text, string separator) { return StringHelpers.Split(text, false, separator); }

        /// <summary>True when both texts are the same, ignoring case.</summary>
        public static bool m(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }
        public static bool EqualsIgnoreCase(string a, string b) { return m(a, b); }
    }
}
