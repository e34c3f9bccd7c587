namespace Singletons
{
    // Helper call: sets the SKU a firearm combo's list is filtered by.
    internal static partial class InstanceHolder35
    {
        public static void Invoke(TelvoLio.Acquire.ComboBoxFirearms combo, string value) => combo.SkuString = value;
    }
}
