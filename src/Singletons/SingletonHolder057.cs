// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder057
    {
        public static string Slice(string a0, int a1, int a2) { return a0.Substring(a1, a2); }
        public static string Substring(string a0, int a1, int a2) { return a0.Substring(a1, a2); }
        public static string Cut(string a0, int a1, int a2) { return a0.Substring(a1, a2); }
    }
}
