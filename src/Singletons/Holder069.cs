namespace Singletons
{
    // Helper call: stops handling a combo's selection change.
    internal static partial class Holder069
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, System.EventHandler handler) => combo.SelectedIndexChanged -= handler;
    }
}
