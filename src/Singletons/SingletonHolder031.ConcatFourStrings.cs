// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder031
    {
        public static string Invoke(string a0, string a1, string a2, string a3) { return string.Concat(a0, a1, a2, a3); }
    }
}
