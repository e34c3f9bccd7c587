namespace Singletons
{
    /// <summary>
    /// The store's record id.
    /// </summary>
    internal static partial class Holder008
    {
        public static int Call(TelvoLio.Models.Store_Model store) { return store.id; }
    }
}
