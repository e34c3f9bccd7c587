namespace TelvoLio.AlveNia
{
    // Helper call: the report rows (as ReportEllavan's Load: AdoUtility.GetReportDataTable).
    internal static class InstanceHolder050
    {
        public static System.Data.DataTable Call(DBConnect connection, string procedure, int paraInt1, int paraInt2, string paraString1, string paraString2, string paraString3, bool purgeEmpty) => TelvoLio.Standard.AdoUtility.GetReportDataTable(connection, procedure, paraInt1, paraInt2, paraString1, paraString2, paraString3, purgeEmpty);
    }
}
