using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    // A database value as a whole number; null and DBNull give 0.
    internal static class StringUtil
    {
        public static int GetInteger(object value) => value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
    }
}
