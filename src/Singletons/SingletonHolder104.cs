namespace Singletons
{
    // Helper call: the index of the list entry with exactly this text (-1 when none).
    internal static partial class SingletonHolder104
    {
        public static int Invoke(System.Windows.Forms.ComboBox combo, string text) => combo.FindStringExact(text);
    }
}
