using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: runs a command that returns no rows; the result is the number of rows affected.
    internal static class CommandExecutor
    {
        public static int Invoke(SqlCommand command) => command.ExecuteNonQuery();
    }
}
