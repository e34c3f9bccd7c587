// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0212
    {
        public static bool Invoke() { return TelvoLio.StaticLists.isUsingDYMO; }
    }
}
