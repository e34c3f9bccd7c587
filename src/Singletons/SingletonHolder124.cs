// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder124
    {
        public static System.Type FromHandle(System.RuntimeTypeHandle a0) { return System.Type.GetTypeFromHandle(a0); }
        public static System.Type GetTypeFromHandle(System.RuntimeTypeHandle a0) { return System.Type.GetTypeFromHandle(a0); }
    }
}
