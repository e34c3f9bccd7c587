using System;

namespace Singletons
{
    /// <summary>
    /// A text with every occurrence of one part replaced by another. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder1327
    {
        public static string Call(string text, string oldValue, string newValue) { return text.Replace(oldValue, newValue); }
        public static string Invoke(string text, string oldValue, string newValue) { return text.Replace(oldValue, newValue); }
    }
}
