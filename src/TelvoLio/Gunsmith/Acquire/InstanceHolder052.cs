namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: sets a combo's filter string.
    internal static partial class InstanceHolder052
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase combo, string filter) => combo.FilterString = filter;
    }
}
