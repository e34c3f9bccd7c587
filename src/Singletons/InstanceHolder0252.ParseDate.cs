// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0252
    {
        public static System.DateTime Parse(string a0) { return System.DateTime.Parse(a0); }
    }
}
