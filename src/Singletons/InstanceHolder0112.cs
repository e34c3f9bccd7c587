// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0112
    {
        public static string Format(string a0, int a1, string a2) { return string.Format(a0, a1, a2); }
        public static string Format(string a0, string a1, int a2) { return string.Format(a0, a1, a2); }
        public static string Format(string a0, string a1, string a2) { return string.Format(a0, a1, a2); }
    }
}
