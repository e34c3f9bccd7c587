namespace Singletons
{
    // Helper call: the SKU a firearm combo's list is filtered by.
    internal static partial class SelfInstanceHolder122
    {
        public static string Invoke(TelvoLio.Acquire.ComboBoxFirearms combo) => combo.SkuString;
    }
}
