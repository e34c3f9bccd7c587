namespace Singletons
{
    /// <summary>
    /// The store's address.
    /// </summary>
    internal static partial class StoreAddressReader
    {
        public static string Call(TelvoLio.Models.Store_Model store) { return store.Address; }
    }
}
