// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder079
    {
        public static string Compose(string a0, string a1, int a2, string a3) { return string.Format(a0, a1, a2, a3); }
        public static string Concat(string a0, object a1, string a2, int a3) { return string.Concat(a0, a1, a2, a3); }
        public static string Concat(string a0, string a1, int a2, string a3) { return string.Concat(a0, a1, a2, a3); }
        public static string Format(string a0, string a1, System.Text.StringBuilder a2, System.Text.StringBuilder a3) { return string.Format(a0, a1, a2, a3); }
        public static string Format(string a0, string a1, string a2, string a3) { return string.Format(a0, a1, a2, a3); }
        public static string Invoke(string a0, string a1, int a2, string a3) { return string.Format(a0, a1, a2, a3); }
        public static string Concat(string a0, object a1, string a2, string a3) { return string.Format(a0, a1, a2, a3); }
        public static string Compose(string a0, string a1, string a2, string a3) { return string.Format(a0, a1, a2, a3); }
        public static string Invoke(string a0, string a1, string a2, string a3) { return string.Concat(a0, a1, a2, a3); }
    }
}
