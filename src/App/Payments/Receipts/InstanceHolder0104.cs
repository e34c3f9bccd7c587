using System.Data;
using TelvoLio.QBDispose;

namespace App.Payments.Receipts
{
    // Helper call: the FFL invoice window for the orders' invoice data, their QuickBooks lines, the user and whether the customer is the order's FFL.
    internal static class InstanceHolder0104
    {
        public static QBFFLInvoice Call(DataTable invoiceData, DataTable qbLines, int userId, bool invffl) => new QBFFLInvoice(invoiceData, qbLines, userId, invffl);
    }
}
