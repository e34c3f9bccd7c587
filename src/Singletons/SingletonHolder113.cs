namespace Singletons
{
    // Helper call: sets the date the vendor's licence was checked.
    internal static partial class SingletonHolder113
    {
        public static void Invoke(TelvoLio.Models.Vendor_Model vendor, System.DateTime checkedOn) => vendor.ExpCheckDate = checkedOn.ToShortDateString();
    }
}
