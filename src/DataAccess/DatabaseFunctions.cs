using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace DataAccess
{
    // Sets the transaction isolation level of an open connection; "ReadUncommited" (as the callers
    // spell it) and the other level names map to SET TRANSACTION ISOLATION LEVEL.
    internal static class DatabaseFunctions
    {
        public static void SetTransLevel(SqlConnection connection, string level)
        {
            string statement;
            switch (level)
            {
                case "ReadUncommited":
                case "ReadUncommitted": statement = "READ UNCOMMITTED"; break;
                case "RepeatableRead": statement = "REPEATABLE READ"; break;
                case "Serializable": statement = "SERIALIZABLE"; break;
                case "Snapshot": statement = "SNAPSHOT"; break;
                default: statement = "READ COMMITTED"; break;
            }
            using (SqlCommand command = new SqlCommand("SET TRANSACTION ISOLATION LEVEL " + statement, connection))
                command.ExecuteNonQuery();
        }
    }
}
