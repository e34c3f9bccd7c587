namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: the kind of list a firearm combo shows.
    internal static partial class SingletonHolder141
    {
        public static TelvoLio.Gunsmith.Acquire.ComboTypeFirearmsEnum Invoke(TelvoLio.Gunsmith.Acquire.ComboBoxFirearms combo) => combo.ComboType;
    }
}
