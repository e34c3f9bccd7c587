namespace Singletons
{
    // Helper call: stores a new vendor and gives its id.
    internal static partial class SingletonHolder0642
    {
        public static int Invoke(TelvoLio.DataAccess data, TelvoLio.Models.Vendor_Model vendor) => data.InsertVendor(vendor);
    }
}
