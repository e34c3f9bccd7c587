// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0052
    {
        public static int ToInt(object a0) { return System.Convert.ToInt32(a0); }
    }
}
