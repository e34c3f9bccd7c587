namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: stops handling a combo's selection change.
    internal static partial class SingletonHolder0202
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, System.EventHandler handler) => combo.SelectedIndexChanged -= handler;
    }
}
