// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder0584
    {
        public static System.ComponentModel.ComponentResourceManager Invoke(System.Type a0) { return new System.ComponentModel.ComponentResourceManager(a0); }
    }
}
