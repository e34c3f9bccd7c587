using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// Runs a command; returns the number of rows it changed.
    /// </summary>
    internal static partial class SingletonHolder142
    {
        public static int Call(SqlCommand command)
        {
            return command.ExecuteNonQuery();
        }
    }
}
