using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace DataAccess
{
    // Helper calls of the bulk upload and invoice statements of SqlDataAccess.
    internal static class SqlOperation
    {
        // Runs one statement on an open connection.
        public static void Execute(SqlConnection connection, string statement)
        {
            using (SqlCommand command = new SqlCommand(statement, connection))
                command.ExecuteNonQuery();
        }

        public static SqlBulkCopy Create(SqlConnection connection) => new SqlBulkCopy(connection);

        // The first of the two bulk steps names the destination after the table,
        // the second sends the rows.
        public static void WriteToServer(SqlBulkCopy bulk, DataTable table) => bulk.DestinationTableName = table.TableName;
        public static void WriteToDestination(SqlBulkCopy bulk, DataTable table) => bulk.WriteToServer(table);

        public static void Close(SqlBulkCopy bulk) => bulk.Close();

        public static SqlParameter AddParameter(SqlCommand command, string name, object value) => command.Parameters.AddWithValue(name, value);
        public static SqlParameter AddParameter(SqlDataAdapter adapter, string name, object value) => adapter.SelectCommand.Parameters.AddWithValue(name, value);
        public static int Fill(SqlDataAdapter adapter, DataTable table) => adapter.Fill(table);
        public static object ExecuteScalar(SqlCommand command) => command.ExecuteScalar();
        public static int ExecuteNonQuery(SqlCommand command) => command.ExecuteNonQuery();
    }
}
