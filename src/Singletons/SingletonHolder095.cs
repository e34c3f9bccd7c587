namespace Singletons
{
    // Helper call: a vendor reference report window with the session's values (the report has no sticky date).
    internal static partial class SingletonHolder095
    {
        public static TelvoLio.VendorReport.ReferenceReport Call(string restored, bool stickyDate, bool dymo) => new TelvoLio.VendorReport.ReferenceReport(restored, dymo, TelvoLio.Global._machine_id);
    }
}
