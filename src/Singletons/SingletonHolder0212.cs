// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder0212
    {
        public static bool Invoke() { return TelvoLio.StaticLists.isUsingDYMO; }
    }
}
