namespace DataAccess
{
    // Helper call: a new, empty table.
    internal static class DataTableFactory
    {
        public static System.Data.DataTable Create() => new System.Data.DataTable();
    }
}
