// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0993
    {
        public static object Call(System.ComponentModel.ComponentResourceManager a0, string a1) { return a0.GetObject(a1); }
    }
}
