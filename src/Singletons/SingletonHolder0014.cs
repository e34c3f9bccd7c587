using System;

namespace Singletons
{
    /// <summary>
    /// The current item of an enumerator.
    /// </summary>
    internal static partial class SingletonHolder0014
    {
        public static T EnumeratorCurrentReader<T>(System.Collections.Generic.IEnumerator<T> items) { return items.Current; }
        public static T Invoke<T>(System.Collections.Generic.IEnumerator<T> items) { return items.Current; }
    }
}
