using System;

namespace Singletons
{
    /// <summary>
    /// The rows of a query (DBConnect.Select with its optional values).
    /// </summary>
    internal static partial class SingletonHolder141
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty) { return db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty); }
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db, string query, bool para_int_1, bool para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty) { return db.Select(query, para_int_1 ? 1 : 0, para_int_2 ? 1 : 0, para_string_1, para_string_2, para_string_3, purgeEmpty); }
    }
}
