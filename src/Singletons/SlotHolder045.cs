// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder045
    {
        public static string SliceFrom(string a0, int a1) { return a0.Substring(a1); }
        public static string SubstringFrom(string a0, int a1) { return a0.Substring(a1); }
        public static string Substring(string a0, int a1) { return a0.Substring(a1); }
    }
}
