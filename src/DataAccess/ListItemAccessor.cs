using System.Collections.Generic;

namespace DataAccess
{
    // Helper call: the entry of a list at an index.
    internal static class ListItemAccessor
    {
        public static string Invoke(List<string> list, int index) => list[index];
        public static string Call(List<string> list, int index) => list[index];
    }
}
