namespace Singletons
{
    // Helper call: a combo's selected position.
    internal static partial class SelectedIndexReader
    {
        public static int Invoke(System.Windows.Forms.ComboBox combo) => combo.SelectedIndex;
    }
}
