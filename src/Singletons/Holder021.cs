namespace Singletons
{
    // Helper call: the current culture.
    internal static partial class Holder021
    {
        public static System.Globalization.CultureInfo Call() => System.Globalization.CultureInfo.CurrentCulture;
    }
}
