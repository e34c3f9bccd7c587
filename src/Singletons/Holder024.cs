namespace Singletons
{
    // Helper call: refills a firearm combo's list from its filter strings.
    internal static partial class Holder024
    {
        public static void Invoke(TelvoLio.Acquire.ComboBoxFirearms combo) => combo.SetComboParameters();
    }
}
