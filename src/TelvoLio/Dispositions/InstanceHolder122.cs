using System.Data;

namespace TelvoLio.Dispositions
{
    // Helper call: the store's information table of the session (Global._StoreInfoDT).
    internal static partial class InstanceHolder122
    {
        public static DataTable Call() => Global._StoreInfoDT;
    }
}
