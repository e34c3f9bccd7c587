namespace Singletons
{
    // Helper call: the model a firearm combo's list is filtered by.
    internal static partial class SingletonHolder0042
    {
        public static string Invoke(TelvoLio.Acquire.ComboBoxFirearms combo) => combo.ModString;
    }
}
