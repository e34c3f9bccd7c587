namespace Singletons
{
    /// <summary>
    /// Keeps the store's licence rows just read for the session.
    /// </summary>
    internal static partial class SingletonHolder1125
    {
        public static void Call(System.Data.DataTable storeInfo) { TelvoLio.Global._StoreInfoDT = storeInfo; }
    }
}
