using System;

namespace Singletons
{
    /// <summary>
    /// The number of items of a list.
    /// </summary>
    internal static partial class SingletonHolder0522
    {
        public static int Invoke(System.Collections.Generic.List<string> list) { return list.Count; }
        public static int Run(System.Collections.Generic.List<string> list) { return list.Count; }
    }
}
