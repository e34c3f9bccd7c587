using System.Collections;

namespace DataAccess
{
    // Helper call: empties a list.
    internal static class ListClearer
    {
        public static void Invoke(IList list) => list.Clear();
    }
}
