using System.Data;
using TelvoLio.Models;
using TelvoLio.QBDispose;

namespace TelvoLio.Dispositions
{
    // Helper call: the QuickBooks invoice window for the firearms, the buyer's 4473 and the user.
    internal static partial class SalesInvoiceFactory
    {
        public static QBSalesInvoice Invoke(DataTable firearms, F4473 customer, int userId) => new QBSalesInvoice(firearms, customer, userId);
    }
}
