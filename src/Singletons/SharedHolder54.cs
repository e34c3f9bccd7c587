namespace Singletons
{
    // Helper call: sets a combo's filter string.
    internal static partial class SharedHolder54
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase combo, string filter) => combo.FilterString = filter;
    }
}
