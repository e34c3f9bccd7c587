namespace Singletons
{
    /// <summary>
    /// Sets a combo's text.
    /// </summary>
    internal static partial class InstanceHolder704
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, string text) { combo.Text = text; }
    }
}
