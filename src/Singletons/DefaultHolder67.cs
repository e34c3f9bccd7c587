namespace Singletons
{
    // Helper call: the store's information table.
    internal static partial class DefaultHolder67
    {
        public static System.Data.DataTable Call() => TelvoLio.Global._StoreInfoDT;
        public static System.Data.DataTable Get() => TelvoLio.Global._StoreInfoDT;
        public static System.Data.DataTable Invoke() => TelvoLio.Global._StoreInfoDT;
        public static System.Data.DataTable Evaluate() => TelvoLio.Global._StoreInfoDT;
    }
}
