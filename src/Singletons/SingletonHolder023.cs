namespace Singletons
{
    // Helper call: sets the vendor's licence expiry date.
    internal static partial class SingletonHolder023
    {
        public static void Invoke(TelvoLio.Models.Vendor_Model vendor, System.DateTime expires) => vendor.ExpDt = expires;
    }
}
