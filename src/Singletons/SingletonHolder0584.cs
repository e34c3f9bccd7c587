// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0584
    {
        public static System.ComponentModel.ComponentResourceManager Invoke(System.Type a0) { return new System.ComponentModel.ComponentResourceManager(a0); }
    }
}
