using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: runs a query with its paging, filter and purge arguments through DBConnect.Select.
    internal static class QueryExecutor
    {
        public static DataTable Invoke(TelvoLio.DBConnect db, string query, int first, int second, string text1, string text2, string text3, bool purgeEmpty)
            => db.Select(query, first, second, text1, text2, text3, purgeEmpty);
        public static DataTable Run(TelvoLio.DBConnect db, string query, int first, int second, string text1, string text2, string text3, bool purgeEmpty)
            => db.Select(query, first, second, text1, text2, text3, purgeEmpty);
    }
}
