namespace Singletons
{
    // Helper call: adds a column to a database table.
    internal static partial class SelfInstanceHolder061
    {
        public static void Invoke(TelvoLio.DataAccess dataAccess, string table, string column, string type) => dataAccess.Add_TableColumns(table, column, type);
    }
}
