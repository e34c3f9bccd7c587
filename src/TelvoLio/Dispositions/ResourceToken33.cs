namespace TelvoLio.Dispositions
{
    // Helper call: the vendor window (full licence numbers, print the report, manufacturing).
    internal static partial class ResourceToken33
    {
        public static TelvoLio.Vendors.VendorDialog Call(bool fullFFL, bool printReport, bool manufacturing) => new TelvoLio.Vendors.VendorDialog(fullFFL, printReport, manufacturing);
    }
}
