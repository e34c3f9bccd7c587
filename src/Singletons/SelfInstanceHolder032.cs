namespace Singletons
{
    // Helper call: selects a combo item by position.
    internal static partial class SelfInstanceHolder032
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, int index) => combo.SelectedIndex = index;
    }
}
