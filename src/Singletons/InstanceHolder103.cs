namespace Singletons
{
    /// <summary>
    /// A new vendor reference report.
    /// </summary>
    internal static partial class InstanceHolder103
    {
        public static TelvoLio.VendorReport.ReferenceReport Invoke(string restored, bool dymo, string machineId) { return new TelvoLio.VendorReport.ReferenceReport(restored, dymo, machineId); }
    }
}
