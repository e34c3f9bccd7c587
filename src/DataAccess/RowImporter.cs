using System.Data;

namespace DataAccess
{
    // Helper call: copies a row into another table (DataTable.ImportRow).
    internal static class RowImporter
    {
        public static void Invoke(DataTable table, DataRow row) => table.ImportRow(row);
    }
}
