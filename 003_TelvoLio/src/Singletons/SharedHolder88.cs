namespace Singletons
{
    // Helper call: reloads an open vendor reference report, shown or hidden.
    internal static partial class SharedHolder88
    {
        public static void Invoke(TelvoLio.Reporting.VendorReferenceReport report, bool visible) { report.Reload(); report.Visible = visible; }
    }
}
