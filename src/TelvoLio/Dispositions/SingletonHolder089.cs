namespace TelvoLio.Dispositions
{
    // Helper call: selects a part of the vendor box's text (here the caret goes after the text).
    internal static partial class SingletonHolder089
    {
        public static void Invoke(ComboBoxVendor combo, int start, int length) => combo.Select(start, length);
    }
}
