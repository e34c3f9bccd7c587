// Helper call class.
namespace Singletons
{
    internal static partial class CurrencyFormatter
    {
        public static System.Globalization.CultureInfo Create() { return System.Globalization.CultureInfo.CurrentCulture; }
        public static System.Globalization.CultureInfo Current() { return System.Globalization.CultureInfo.CurrentCulture; }
        public static System.Globalization.CultureInfo GetCulture() { return System.Globalization.CultureInfo.CurrentCulture; }
        public static System.Globalization.CultureInfo GetInstance() { return System.Globalization.CultureInfo.CurrentCulture; }
        public static System.Globalization.CultureInfo GetProvider() { return System.Globalization.CultureInfo.CurrentCulture; }
        public static System.Globalization.CultureInfo Invoke() { return System.Globalization.CultureInfo.CurrentCulture; }
    }
}
