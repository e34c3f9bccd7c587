using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: runs a query with its paging, filter and purge arguments through DBConnect.Select.
    internal static class Singleton075
    {
        public static DataTable Invoke(TelvoLio.DBConnect db, string query, int first, int second, string text1, string text2, string text3, bool purgeEmpty)
            => db.Select(query, first, second, text1, text2, text3, purgeEmpty);
        public static DataTable Call(TelvoLio.DBConnect db, string query, int first, int second, string text1, string text2, string text3, bool purgeEmpty)
            => db.Select(query, first, second, text1, text2, text3, purgeEmpty);
        public static DataTable Apply(TelvoLio.DBConnect db, string query, int first, int second, string text1, string text2, string text3, bool purgeEmpty)
            => db.Select(query, first, second, text1, text2, text3, purgeEmpty);
    }
}
