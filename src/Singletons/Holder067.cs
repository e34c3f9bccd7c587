using System;

namespace Singletons
{
    /// <summary>
    /// A text without leading and trailing white space.
    /// </summary>
    internal static partial class Holder067
    {
        public static string Apply(string text) { return text == null ? string.Empty : text.Trim(); }
        public static string Call(string text) { return text == null ? string.Empty : text.Trim(); }
        public static string Invoke(string text) { return text == null ? string.Empty : text.Trim(); }
        public static string Run(string text) { return text == null ? string.Empty : text.Trim(); }
    }
}
