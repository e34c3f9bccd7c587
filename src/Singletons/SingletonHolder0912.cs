// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0912
    {
        public static void Invoke(TelvoLio.Lookups.AddressLookup a0, System.EventHandler a1) { a0.Load += a1; }
    }
}
