// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0132
    {
        public static System.Data.DataColumn GetItem(System.Data.DataColumnCollection a0, int a1) { return a0[a1]; }
    }
}
