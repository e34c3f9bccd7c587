using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    internal sealed partial class DatabaseGateway
    {
        // The statement helpers the lookup methods of DatabaseGateway.PartLookups call.
        internal static object PerformScalarCommand(SqlCommand command) => command.ExecuteScalar();

        internal static int FillAdapter(SqlDataAdapter adapter, DataTable table) => adapter.Fill(table);

        // Switches the open connection to the named catalog before the query runs.
        internal static void WriteQueryLog(SqlConnection connection, string databaseName) => connection.ChangeDatabase(databaseName);

        // Puts a blank row first in the table (the empty choice of a drop-down) and returns the table.
        internal static DataTable CreateNewRow(DataTable table)
        {
            table.Rows.InsertAt(table.NewRow(), 0);
            return table;
        }
    }
}
