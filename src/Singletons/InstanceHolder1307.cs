namespace Singletons
{
    /// <summary>
    /// The store's record (DataAccess.GetStore).
    /// </summary>
    internal static partial class InstanceHolder1307
    {
        public static TelvoLio.Models.Store_Model Call(TelvoLio.DataAccess data) { return data.GetStore(); }
    }
}
