// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0082
    {
        public static string Create(string a0, double a1) { return string.Format(a0, a1); }
        public static string Create(string a0, int a1) { return string.Format(a0, a1); }
        public static string Create(string a0, object a1) { return string.Format(a0, a1); }
        public static string Create(string a0, string a1) { return string.Format(a0, a1); }
    }
}
