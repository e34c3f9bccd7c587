using System;

namespace Singletons
{
    /// <summary>
    /// Whether a list holds a text.
    /// </summary>
    internal static partial class Holder058
    {
        public static bool Invoke(System.Collections.Generic.List<string> list, string item) { return list.Contains(item); }
        public static bool Run(System.Collections.Generic.List<string> list, string item) { return list.Contains(item); }
    }
}
