namespace Singletons
{
    // Helper call: a new, empty vendor record.
    internal static partial class DefaultHolder93
    {
        public static TelvoLio.Models.Vendor_Model Call() => new TelvoLio.Models.Vendor_Model();
    }
}
