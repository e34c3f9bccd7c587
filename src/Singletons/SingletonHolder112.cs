namespace Singletons
{
    // Helper call: handles a combo's selection change.
    internal static partial class SingletonHolder112
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, System.EventHandler handler) => combo.SelectedIndexChanged += handler;
    }
}
