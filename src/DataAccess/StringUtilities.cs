using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    // A scalar result as text; null and DBNull give "".
    internal static class StringUtilities
    {
        public static string Integer_As_String(object value) => Convert.ToString(value);
    }
}
