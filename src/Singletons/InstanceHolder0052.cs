// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0052
    {
        public static int ToInt(object a0) { return System.Convert.ToInt32(a0); }
    }
}
