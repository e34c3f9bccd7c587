// Helper call class: the bill window's overloads.
namespace Singletons
{
    internal static partial class SlotHolder074
    {
        public static void Invoke(TelvoLio.QBAcquire.QBBill a0) { a0.Close(); }
    }
}
