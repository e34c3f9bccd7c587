namespace Singletons
{
    // Helper call: writes the table's new and changed rows back to its database table (DBConnect.SqlUpdateDataTable), as AcquireUC's readable SaveAcquireRecords does.
    internal static partial class SingletonHolder0362
    {
        public static bool Invoke(TelvoLio.DBConnect connection, System.Data.DataTable table, bool manufacturing) => connection.SqlUpdateDataTable(table, manufacturing);
    }
}
