using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// Adds a named parameter with its value.
    /// </summary>
    internal static class InstanceHolder13310
    {
        public static SqlParameter Call(SqlParameterCollection parameters, string name, object value)
        {
            return parameters.AddWithValue(name, value);
        }
    }
}
