using System.Collections;

namespace TelvoLio.Dispositions
{
    // Helper call: moves an enumerator on.
    internal static partial class EnumeratorAdvancer
    {
        public static bool Invoke(IEnumerator enumerator) => enumerator.MoveNext();
    }
}
