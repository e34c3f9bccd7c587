namespace Singletons
{
    /// <summary>
    /// The store's licence number.
    /// </summary>
    internal static partial class InstanceHolder0256
    {
        public static string Call(TelvoLio.Models.Store_Model store) { return store.License_Number; }
    }
}
