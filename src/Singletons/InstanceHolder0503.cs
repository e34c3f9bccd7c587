// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0503
    {
        public static void Invoke(System.Data.DataColumn a0) { a0.ReadOnly = false; }
    }
}
