// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0692
    {
        public static bool Invoke(string a0, string a1) { return string.Equals(a0, a1); }
    }
}
