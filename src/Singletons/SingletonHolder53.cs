// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder53
    {
        public static string Concat(string a0, string a1, string a2) { return string.Concat(a0, a1, a2); }
        public static string Invoke(string a0, string a1, string a2) { return string.Concat(a0, a1, a2); }
    }
}
