namespace Singletons
{
    /// <summary>
    /// Selects the combo's entry that matches its text.
    /// </summary>
    internal static partial class DowneHolder
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo) { combo.SelectedIndex = combo.FindStringExact(combo.Text); }
    }
}
