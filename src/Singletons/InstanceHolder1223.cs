// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1223
    {
        public static bool Invoke(System.Data.DataColumn a0, int a1) { return a0.ReadOnly == (a1 != 0); }
    }
}
