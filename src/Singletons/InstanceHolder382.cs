using System;

namespace Singletons
{
    /// <summary>
    /// The item of a list at an index.
    /// </summary>
    internal static partial class InstanceHolder382
    {
        public static string Invoke(System.Collections.Generic.List<string> list, int index) { return list[index]; }
        public static string Run(System.Collections.Generic.List<string> list, int index) { return list[index]; }
    }
}
