// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1062
    {
        public static string Format(System.Globalization.TextInfo a0, string a1) { return a0.ToTitleCase(a1); }
        public static string ToTitleCase(System.Globalization.TextInfo a0, string a1) { return a0.ToTitleCase(a1); }
        public static string Apply(System.Globalization.TextInfo a0, string a1) { return a0.ToTitleCase(a1); }
        public static string FormatNumber(System.Globalization.TextInfo a0, string a1) { return a0.ToTitleCase(a1); }
        public static string TitleCase(System.Globalization.TextInfo a0, string a1) { return a0.ToTitleCase(a1); }
        public static string Lookup(System.Globalization.TextInfo a0, string a1) { return a0.ToTitleCase(a1); }
        public static string FormatCurrency(System.Globalization.TextInfo a0, string a1) { return a0.ToTitleCase(a1); }
    }
}
