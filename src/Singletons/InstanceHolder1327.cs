using System;

namespace Singletons
{
    /// <summary>
    /// A text with every occurrence of one part replaced by another.
    /// </summary>
    internal static partial class InstanceHolder1327
    {
        public static string Call(string text, string oldValue, string newValue) { return text.Replace(oldValue, newValue); }
        public static string Invoke(string text, string oldValue, string newValue) { return text.Replace(oldValue, newValue); }
    }
}
