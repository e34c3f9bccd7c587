using System;

namespace Singletons
{
    /// <summary>
    /// A text as a whole number.
    /// </summary>
    internal static partial class InstanceHolder622
    {
        public static int Call(string text) { return Convert.ToInt32(text); }
        public static int Invoke(string text) { return Convert.ToInt32(text); }
    }
}
