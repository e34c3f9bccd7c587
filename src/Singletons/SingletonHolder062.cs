namespace Singletons
{
    // Helper call: the kind of list a firearm combo shows.
    internal static partial class SingletonHolder062
    {
        public static TelvoLio.Acquire.ComboTypeFirearmsEnum Invoke(TelvoLio.Acquire.ComboBoxFirearms combo) => combo.ComboType;
    }
}
