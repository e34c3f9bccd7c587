namespace Singletons
{
    /// <summary>
    /// Runs a statement with its values.
    /// </summary>
    internal static partial class SingletonHolder0983
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3) { return db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, false); }
    }
}
