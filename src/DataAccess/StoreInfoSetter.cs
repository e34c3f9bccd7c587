using System.Data;

namespace DataAccess
{
    // Helper call: records the store information the window was opened with (Global._StoreInfoDT).
    internal static class StoreInfoSetter
    {
        public static void Invoke(DataTable storeInfo) => TelvoLio.Global._StoreInfoDT = storeInfo;
        public static void Run(DataTable storeInfo) => TelvoLio.Global._StoreInfoDT = storeInfo;
        public static void SetStoreInfo(DataTable storeInfo) => TelvoLio.Global._StoreInfoDT = storeInfo;
    }
}
