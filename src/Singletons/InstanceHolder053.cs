// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder053
    {
        public static System.Globalization.TextInfo Get(System.Globalization.CultureInfo a0) { return a0.TextInfo; }
        public static System.Globalization.TextInfo GetFormat(System.Globalization.CultureInfo a0) { return a0.TextInfo; }
        public static System.Globalization.TextInfo GetProvider(System.Globalization.CultureInfo a0) { return a0.TextInfo; }
        public static System.Globalization.TextInfo GetTextInfo(System.Globalization.CultureInfo a0) { return a0.TextInfo; }
        public static System.Globalization.TextInfo Read(System.Globalization.CultureInfo a0) { return a0.TextInfo; }
    }
}
