using System.Collections;

namespace DataAccess
{
    // Helper call: an enumerator over a collection.
    internal static class SingletonHolder038
    {
        public static IEnumerator Invoke(IEnumerable items) => items.GetEnumerator();
    }
}
