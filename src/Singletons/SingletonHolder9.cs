// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder9
    {
        public static void Invoke(bool a0) { TelvoLio.Vendors.GlobalEntities.FFLToken = a0; }
    }
}
