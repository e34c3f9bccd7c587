using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    // Helper calls of the lookup methods: adding a parameter, and a scalar result as text.
    internal static class DataUtil
    {
        public static SqlParameter CreateParameter(SqlParameterCollection parameters, string name, object value) => parameters.AddWithValue(name, value);

        // null and DBNull give "".
        public static string GetSafeData(object value) => Convert.ToString(value);
    }
}
