namespace Singletons
{
    /// <summary>
    /// The index of a combo's entry with this text.
    /// </summary>
    internal static partial class InstanceHolder1053
    {
        public static int Invoke(System.Windows.Forms.ComboBox combo, string text) { return combo.FindStringExact(text); }
    }
}
