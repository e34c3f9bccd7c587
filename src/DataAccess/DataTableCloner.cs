using System.Data;

namespace DataAccess
{
    // Helper call: a copy of a table (structure and rows).
    internal static class DataTableCloner
    {
        public static DataTable Invoke(DataTable table) => table.Copy();
    }
}
