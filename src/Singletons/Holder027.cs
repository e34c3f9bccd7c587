namespace Singletons
{
    // Helper call: the vendor dialog (full licence, print report, manufacturing).
    internal static partial class Holder027
    {
        public static TelvoLio.Vendors.VendorDialog Call(bool fullFfl, bool printReport, bool manufacturing) => new TelvoLio.Vendors.VendorDialog(fullFfl, printReport, manufacturing);
    }
}
