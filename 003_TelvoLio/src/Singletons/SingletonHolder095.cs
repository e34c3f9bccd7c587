namespace Singletons
{
    // Helper call: a vendor reference report window with the session's values.
    internal static partial class SingletonHolder095
    {
        public static TelvoLio.Reporting.VendorReferenceReport Call(string restored, bool stickyDate, bool dymo) => new TelvoLio.Reporting.VendorReferenceReport(restored, stickyDate, dymo);
    }
}
