using System;

namespace TelvoLio.Dispositions
{
    // Helper call: the store's trade name (the session's store information, Global._StoreInfoDT).
    internal static partial class CompanyInfo
    {
        public static string Call() => Convert.ToString(Global._StoreInfoDT.Rows[0]["Store_Trade_Name"]);
        public static string Invoke() => Call();
    }
}
