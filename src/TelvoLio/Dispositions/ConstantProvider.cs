using System.Data;

namespace TelvoLio.Dispositions
{
    // Helper call: the store's information table of the session (Global._StoreInfoDT).
    internal static partial class ConstantProvider
    {
        public static DataTable Execute() => Global._StoreInfoDT;
        public static DataTable GetTable() => Global._StoreInfoDT;
    }
}
