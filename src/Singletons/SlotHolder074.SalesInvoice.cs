// Helper call class: the sales invoice window's overloads.
namespace Singletons
{
    internal static partial class SlotHolder074
    {
        public static void Close(TelvoLio.QBDispose.QBSalesInvoice a0) { a0.Close(); }
    }
}
