using System;

namespace Singletons
{
    /// <summary>
    /// An enumerator over a collection. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder0514
    {
        public static System.Collections.IEnumerator Invoke(System.Collections.IEnumerable items) { return items.GetEnumerator(); }
    }
}
