using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// Runs a command and returns the first column of its first row.
    /// </summary>
    internal static class SingletonHolder043
    {
        public static object Call(SqlCommand command)
        {
            return command.ExecuteScalar();
        }
    }
}
