using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: a command for a statement on a connection.
    internal static class CommandFactory
    {
        public static SqlCommand Create(string commandText, SqlConnection connection) => new SqlCommand(commandText, connection);
        public static SqlCommand Apply(string commandText, SqlConnection connection) => new SqlCommand(commandText, connection);
        public static SqlCommand Invoke(string commandText, SqlConnection connection) => new SqlCommand(commandText, connection);
    }
}
