namespace TelvoLio.Dispositions
{
    // Helper call: shows or hides the vendor box's up-down buttons, which the window turns off while it reloads or fills the box (as LoadVendorStore does itself).
    internal static partial class ResourceToken25
    {
        public static void Invoke(ComboBoxVendor combo, bool show) => combo.ShowUpdown = show;
    }
}
