using System.Collections;

namespace TelvoLio.Dispositions
{
    // Helper call: the item an enumerator stands on.
    internal static partial class EnumeratorCurrent
    {
        public static object Invoke(IEnumerator enumerator) => enumerator.Current;
    }
}
