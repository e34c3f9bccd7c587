// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0072
    {
        public static void RemoveAt(System.Data.DataRowCollection a0, int a1) { a0.RemoveAt(a1); }
    }
}
