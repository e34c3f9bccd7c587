namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: handles a combo's selection change.
    internal static partial class InstanceHolder137
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, System.EventHandler handler) => combo.SelectedIndexChanged += handler;
    }
}
