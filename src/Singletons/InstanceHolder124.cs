// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder124
    {
        public static void Dispose(System.IDisposable a0) { a0.Dispose(); }
        public static void Dispose(TelvoLio.QBItem.AddQBItem a0) { a0.Dispose(); }
        public static void Invoke(System.IDisposable a0) { a0.Dispose(); }
        public static void Invoke(TelvoLio.QBVendor.AddQBVendor a0) { a0.Dispose(); }
        public static void Release(TelvoLio.QBCustomer.ShipToAddress a0) { a0.Dispose(); }
    }
}
