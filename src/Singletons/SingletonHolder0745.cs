namespace Singletons
{
    /// <summary>
    /// Sets the store's phone number.
    /// </summary>
    internal static partial class SingletonHolder0745
    {
        public static void Call(TelvoLio.Models.Store_Model store, string phone) { store.Phone = phone; }
    }
}
