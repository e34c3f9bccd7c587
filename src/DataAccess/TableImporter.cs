using System.Data;

namespace DataAccess
{
    // Helper call: writes a table's new rows through the program's connection (DBConnect.save).
    internal static class TableImporter
    {
        public static bool Invoke(TelvoLio.DBConnect connection, DataTable table, bool manufacturing) => connection.save(table, manufacturing);
    }
}
