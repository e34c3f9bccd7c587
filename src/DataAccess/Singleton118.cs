namespace DataAccess
{
    // Helper call: the primary key columns of a table.
    internal static class Singleton118
    {
        public static void Invoke(System.Data.DataTable table, System.Data.DataColumn[] key) => table.PrimaryKey = key;
    }
}
