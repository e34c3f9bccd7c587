namespace Singletons
{
    // Helper call: whether the combo may not be left blank.
    internal static partial class SingletonHolder0202
    {
        public static bool Invoke(TelvoLio.Acquire.ComboBoxFirearms combo) => combo.Required;
    }
}
