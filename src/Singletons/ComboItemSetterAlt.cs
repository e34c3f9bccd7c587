namespace Singletons
{
    // Helper call: sets the model a firearm combo's list is filtered by.
    internal static partial class ComboItemSetterAlt
    {
        public static void Invoke(TelvoLio.Acquire.ComboBoxFirearms combo, string value) => combo.ModString = value;
    }
}
