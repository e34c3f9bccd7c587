// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder074
    {
        public static void Close(TelvoLio.QBCustomer.AddQBCustomer a0) { a0.Close(); }
        public static void CloseForm(TelvoLio.QBCustomer.AddQBCustomer a0) { a0.Close(); }
        public static void Finish(TelvoLio.QBItem.AddQBItem a0) { a0.Close(); }
        public static void Invoke(TelvoLio.QBCustomer.AddQBInvCustomer a0) { a0.Close(); }
        public static void Invoke(TelvoLio.QBVendor.AddQBVendor a0) { a0.Close(); }
    }
}
