namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: refills a combo's list from its filter string.
    internal static partial class InstanceHolder056
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase combo) => combo.SetComboParameters();
    }
}
