using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    // Helper call: removes every parameter of a command, so the next row can add its own.
    internal static class CommandDisposer
    {
        public static void Invoke(SqlParameterCollection parameters) => parameters.Clear();
    }
}
