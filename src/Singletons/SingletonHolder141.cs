namespace Singletons
{
    // Helper call: the firearm combo's text, compared with the stored marker.
    internal static partial class SingletonHolder141
    {
        public static string Invoke(TelvoLio.Acquire.ComboBoxFirearms combo) => combo.Text;
    }
}
