// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0832
    {
        public static void c65b74b6c807321bdb9bcf4bd96232f9a(System.Data.DataRow a0, string a1, object a2) { a0[a1] = a2; }
    }
}
