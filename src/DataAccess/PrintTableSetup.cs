using System.Data;

namespace DataAccess
{
    // Helper call: drops the column at an index from a table's columns.
    internal static class PrintTableSetup
    {
        public static void Invoke(DataColumnCollection columns, int index) => columns.RemoveAt(index);
    }
}
