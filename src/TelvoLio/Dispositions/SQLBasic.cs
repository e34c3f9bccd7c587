using System.Data;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The gunsmith return window's statements, run through the program's connection with their
    /// values bound as DBConnect binds them (Select, Update, ExecuteNonQuery).
    /// </summary>
    internal static class SQLBasic
    {
        public static DataTable ExecuteDataTable(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        public static void ExecuteNonQuery(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3)
        {
            db.Update(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3);
        }

        public static int ExecuteProcedure(DBConnect db, string procedure, bool flag, int para_int_1, int para_int_2, string para_string_1, string para_string_2, int para_int_3)
        {
            return db.ExecuteNonQuery(procedure, flag, para_int_1, para_int_2, para_string_1, para_string_2, para_int_3);
        }
    }
}
