// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0503
    {
        public static void Invoke(System.Data.DataColumn a0) { a0.ReadOnly = false; }
    }
}
