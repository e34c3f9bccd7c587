using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: adds a parameter to a command's parameter collection.
    internal static class Singleton052
    {
        public static SqlParameter Invoke(SqlParameterCollection parameters, SqlParameter parameter) => parameters.Add(parameter);
    }
}
