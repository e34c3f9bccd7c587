namespace App.Payments.Receipts
{
    // Helper call: runs a statement with its values (DataAccess.DoQuery).
    internal static partial class SalesRecordWriter
    {
        public static void Run(TelvoLio.DataAccess data, string query, bool para_bool, int para_int_1, int para_int_2, string para_string_1, string para_string_2) => data.DoQuery(query, para_bool, para_int_1, para_int_2, para_string_1, para_string_2);
    }
}
