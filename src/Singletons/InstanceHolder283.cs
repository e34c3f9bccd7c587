using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// Makes a command of the given text on the given connection.
    /// </summary>
    internal static class InstanceHolder283
    {
        public static SqlCommand Invoke(string commandText, SqlConnection connection)
        {
            return new SqlCommand(commandText, connection);
        }
    }
}
