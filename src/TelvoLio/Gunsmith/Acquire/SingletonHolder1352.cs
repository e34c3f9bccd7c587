namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: a combo's selected position.
    internal static partial class SingletonHolder1352
    {
        public static int Invoke(System.Windows.Forms.ComboBox combo) => combo.SelectedIndex;
    }
}
