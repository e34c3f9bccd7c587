// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0674
    {
        public static bool Call() { return TelvoLio.Global._UseDROS; }
        public static bool Invoke() { return TelvoLio.Global._UseDROS; }
    }
}
