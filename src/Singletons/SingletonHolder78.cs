// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder78
    {
        public static string Format(string a0, object[] a1) { return string.Format(a0, a1); }
    }
}
