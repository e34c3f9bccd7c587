using System;

namespace Singletons
{
    /// <summary>
    /// Whether two texts are equal.
    /// </summary>
    internal static partial class StringEquality
    {
        public static bool Call(string first, string second) { return string.Equals(first, second); }
        public static bool Invoke(string first, string second) { return string.Equals(first, second); }
        public static bool Run(string first, string second) { return string.Equals(first, second); }
    }
}
