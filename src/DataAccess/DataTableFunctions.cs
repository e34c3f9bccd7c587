using System.Data;

namespace DataAccess
{
    // Helper call: adds a column of the given name to a table.
    internal static class DataTableFunctions
    {
        public static void AddColumnToTable(DataTable table, string columnName) => table.Columns.Add(columnName);
    }
}
