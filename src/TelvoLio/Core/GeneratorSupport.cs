using System;
using System.Data;

namespace TelvoLio.Core
{
    /// <summary>A query run through a DBConnect with its text value as the parameter @para_string_1 (Sql.SelectFromSQL).</summary>
    public static class Sql
    {
        public static DataTable SelectFromSQL(DBConnect db, string query, string para_string_1, bool purgeEmpty)
        {
            return db.Select(query, 0, 0, para_string_1, "", "", purgeEmpty);
        }
    }
}

namespace TelvoLio.Generator
{
    /// <summary>Value conversions of the random number pool (DBConvert.ToStr, RandomVal.ToInt).</summary>
    internal static class DBConvert
    {
        public static string ToStr(object value)
        {
            return value == null || value is DBNull ? string.Empty : Convert.ToString(value);
        }
    }

    internal static class RandomVal
    {
        public static int ToInt(string value)
        {
            return int.Parse(value);
        }
    }
}
