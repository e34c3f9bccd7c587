// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1113
    {
        public static string Concat(string a0, int a1) { return string.Concat(a0, a1); }
        public static string Concat(string a0, string a1) { return string.Concat(a0, a1); }
        public static string Invoke(string a0, string a1) { return string.Concat(a0, a1); }
    }
}
