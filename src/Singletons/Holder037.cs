namespace Singletons
{
    // Helper call: the vendor record behind the licence box.
    internal static partial class Holder037
    {
        public static TelvoLio.Models.Vendor_Model Invoke(TelvoLio.Controls.TextBoxFFLValidator box) => box.vendor;
    }
}
