// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0733
    {
        public static string Invoke(string a0, string a1, string a2) { return a0.Replace(a1, a2); }
        public static string Replace(string a0, string a1, string a2) { return a0.Replace(a1, a2); }
    }
}
