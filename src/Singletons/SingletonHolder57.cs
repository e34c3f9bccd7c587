// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder57
    {
        public static string Substring(string a0, int a1, int a2) { return a0.Substring(a1, a2); }
    }
}
