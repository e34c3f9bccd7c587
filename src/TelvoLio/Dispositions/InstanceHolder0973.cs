namespace TelvoLio.Dispositions
{
    // Helper call: a new vendor reference report window.
    internal static partial class InstanceHolder0973
    {
        public static VendorReport.ReferenceReport InvokeStatic(string restored, bool dymo, string machineId) => new VendorReport.ReferenceReport(restored, dymo, machineId);
    }
}
