using System;

namespace Singletons
{
    /// <summary>
    /// A text as a whole number. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder622
    {
        public static int Call(string text) { return Convert.ToInt32(text); }
        public static int Invoke(string text) { return Convert.ToInt32(text); }
    }
}
