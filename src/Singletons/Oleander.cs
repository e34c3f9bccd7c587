namespace Singletons
{
    /// <summary>
    /// The store's phone number.
    /// </summary>
    internal static partial class Oleander
    {
        public static string Call(TelvoLio.Models.Store_Model store) { return store.Phone; }
    }
}
