namespace TelvoLio.Dispositions
{
    // Helper call: shows or hides an open vendor reference report.
    internal static partial class InstanceHolder0663
    {
        public static void Invoke(VendorReport.ReferenceReport form, bool visible) => form.Visible = visible;
    }
}
