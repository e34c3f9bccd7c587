// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0832
    {
        public static void Invoke(System.Data.DataRow a0, string a1, object a2) { a0[a1] = a2; }
    }
}
