// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder132
    {
        public static System.Type Invoke(System.RuntimeTypeHandle a0) { return System.Type.GetTypeFromHandle(a0); }
    }
}
