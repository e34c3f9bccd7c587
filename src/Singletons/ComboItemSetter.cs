namespace Singletons
{
    // Helper call: sets the manufacturer a firearm combo's list is filtered by.
    internal static partial class ComboItemSetter
    {
        public static void Invoke(TelvoLio.Acquire.ComboBoxFirearms combo, string value) => combo.ManString = value;
    }
}
