// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder9
    {
        public static void Invoke(bool a0) { TelvoLio.Vendors.GlobalEntities.FFLToken = a0; }
    }
}
