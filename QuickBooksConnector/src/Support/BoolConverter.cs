using System;
using System.Globalization;

namespace QuickBooksConnector
{
    /// <summary>Reads booleans and numbers from an operation's input text.</summary>
    internal static class BoolConverter
    {
        /// <summary>The text as a boolean (true, t, yes, on or a non-zero number); anything else is false.</summary>
        public static bool d(string text) { return StringHelpers.V(text, false); }
        public static bool ParseBool(string text) { return d(text); }
        public static bool Parse(string text) { return d(text); }

        /// <summary>The text as a number; text that is no number throws FormatException.</summary>
        public static double u(string text)
        {
            return double.Parse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
        public static double ParseNumber(string text) { return u(text); }
        public static double ToNumber(string text) { return u(text); }
        public static double toDouble(string text) { return u(text); }

        /// <summary>The text as a whole number; text that is no number throws FormatException.</summary>
        public static int h(string text) { return int.Parse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture); }
        public static int ParseInt(string text) { return h(text); }
    }
}
