namespace Singletons
{
    // Helper call: matches an open vendor reference report's bookings again (as the disposition windows do).
    internal static partial class SharedHolder88
    {
        public static void Invoke(TelvoLio.VendorReport.ReferenceReport report, bool refresh) { report.MatchBookings(refresh); }
    }
}
