// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0132
    {
        public static System.Data.DataColumn GetItem(System.Data.DataColumnCollection a0, int a1) { return a0[a1]; }
    }
}
