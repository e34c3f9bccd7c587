using System.Data;

namespace TelvoLio
{
    /// <summary>Query reads of the transfer report (written from CTFirearm, its caller).</summary>
    public static class DBFunctions
    {
        /// <summary>The rows of a query, its values bound as DBConnect.Select binds them (@para_int_1, @para_int_2, @para_string_1..3).</summary>
        public static DataTable GetData(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }
    }
}
