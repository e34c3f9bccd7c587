namespace TelvoLio.Dispositions
{
    // Helper call: shows or hides an open inquiry window (as AcquireUC shows the open report windows after a save).
    internal static partial class ResourceToken26
    {
        public static void Invoke(Inquire.Inquiry form, bool visible) => form.Visible = visible;
    }
}
