namespace App.Payments.Receipts
{
    // Helper call: the rows of a named statement run with the five values (DataAccess.LoadData).
    internal static partial class SalesDataQuery
    {
        public static System.Data.DataTable Run(TelvoLio.DataAccess data, string procedure, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty) => data.LoadData(procedure, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
    }
}
