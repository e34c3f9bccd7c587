// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1373
    {
        public static string FormatWith(System.Globalization.CultureInfo a0, string a1, double a2) { return string.Format(a0, a1, a2); }
        public static string Invoke(System.Globalization.CultureInfo a0, string a1, double a2) { return string.Format(a0, a1, a2); }
    }
}
