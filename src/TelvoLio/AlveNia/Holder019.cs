namespace TelvoLio.AlveNia
{
    // Helper call: the store details the report window opens with (as ReportEllavan's constructor).
    internal static class Holder019
    {
        public static void Invoke(System.Data.DataTable storeInfo) => TelvoLio.Standard.ReportFunction.StoreInfo = storeInfo;
    }
}
