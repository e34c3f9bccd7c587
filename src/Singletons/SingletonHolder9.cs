// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder9
    {
        public static void c8cd5423c65935eecadbc313423cb9d11(bool a0) { TelvoLio.Vendors.GlobalEntities.FFLToken = a0; }
    }
}
