using System.Collections;

namespace TelvoLio.Dispositions
{
    // Helper call: an enumerator over a collection.
    internal static partial class EnumeratorProvider
    {
        public static IEnumerator Invoke(IEnumerable items) => items.GetEnumerator();
    }
}
