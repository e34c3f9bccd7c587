using System.Data;

namespace TelvoLio.QBOptions
{
    /// <summary>The QuickBooks sync table: TableUpdate writes the rows of a sync table back to the database (DBConnect.SqlUpdateDataTable).</summary>
    public static class QBSync
    {
        public static bool TableUpdate(DBConnect db, DataTable table)
        {
            return db.SqlUpdateDataTable(table);
        }
    }
}
