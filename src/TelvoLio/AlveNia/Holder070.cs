namespace TelvoLio.AlveNia
{
    // Helper call: the store details read for the report parameters (as ReportEllavan's Load).
    internal static class Holder070
    {
        public static System.Data.DataTable Invoke() => TelvoLio.Standard.ReportFunction.StoreInfo;
    }
}
