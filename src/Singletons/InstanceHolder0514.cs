using System;

namespace Singletons
{
    /// <summary>
    /// An enumerator over a collection.
    /// </summary>
    internal static partial class InstanceHolder0514
    {
        public static System.Collections.IEnumerator Invoke(System.Collections.IEnumerable items) { return items.GetEnumerator(); }
    }
}
