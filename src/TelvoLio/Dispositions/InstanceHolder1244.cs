namespace TelvoLio.Dispositions
{
    // Helper call: runs a statement of the window with its values (DBConnect.Update).
    internal static partial class InstanceHolder1244
    {
        public static void Invoke(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3) => db.Update(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3);
        public static void Run(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3) => db.Update(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3);
    }
}
