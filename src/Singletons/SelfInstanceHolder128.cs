namespace Singletons
{
    // Helper call: refills a combo's list from its filter string.
    internal static partial class SelfInstanceHolder128
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase combo) => combo.SetComboParameters();
    }
}
