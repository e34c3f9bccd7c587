namespace Singletons
{
    // Helper call: the rows of a query on the database (DBConnect.Select).
    internal static partial class SharedHolder77
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty) => db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
    }
}
