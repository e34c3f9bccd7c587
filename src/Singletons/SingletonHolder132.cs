// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder132
    {
        public static System.Type Invoke(System.RuntimeTypeHandle a0) { return System.Type.GetTypeFromHandle(a0); }
    }
}
