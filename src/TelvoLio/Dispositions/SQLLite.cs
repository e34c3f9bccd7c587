using System.Data;

namespace TelvoLio.Dispositions
{
    /// <summary>Runs a list query of the disposition windows through the program's connection (DBConnect.Select).</summary>
    internal static class SQLLite
    {
        public static DataTable SQLiteQuery(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }
    }
}
