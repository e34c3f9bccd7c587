using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: adds a named parameter with its value to a parameter collection.
    internal static class ParameterFactory
    {
        public static SqlParameter Invoke(SqlParameterCollection parameters, string name, object value) => parameters.AddWithValue(name, value);
    }
}
