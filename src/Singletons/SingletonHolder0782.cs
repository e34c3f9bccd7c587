namespace Singletons
{
    // Helper call: sets the kind of list a firearm combo shows.
    internal static partial class SingletonHolder0782
    {
        public static void Invoke(TelvoLio.Acquire.ComboBoxFirearms combo, TelvoLio.Acquire.ComboTypeFirearmsEnum type) => combo.ComboType = type;
    }
}
