namespace Singletons
{
    // Helper call: updates a vendor already stored (the known-vendor branch of the acquisition windows).
    internal static partial class SingletonHolder008
    {
        public static void Invoke(TelvoLio.DataAccess data, TelvoLio.Models.Vendor_Model vendor) => data.UpdateVendor(vendor);
    }
}
