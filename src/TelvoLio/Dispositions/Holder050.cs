namespace TelvoLio.Dispositions
{
    // Helper call: reloads the vendor box's list.
    internal static partial class Holder050
    {
        public static void Invoke(ComboBoxVendor combo) => combo.Refresh();
    }
}
