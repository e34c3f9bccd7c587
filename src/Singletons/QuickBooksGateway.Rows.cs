using System.Data;

namespace Singletons
{
    internal sealed partial class QuickBooksGateway
    {
        /// <summary>
        /// AddQBVendor's save of a new vendor row: the row goes to QuickBooks into its own table and the new record's ID
        /// comes back, which is what SaveRow does; the one operation stands under both names.
        /// </summary>
        public string Insert(DataRow row)
        {
            return SaveRow(row);
        }

        /// <summary>
        /// QBSalesInvoice's post of the invoice row it built (its table's name is the QuickBooks table): SaveRow adds the
        /// row and gives the new invoice's ID, which the window keeps as its pending tag for the payments.
        /// </summary>
        public string SendRequest(DataRow row)
        {
            return SaveRow(row);
        }
    }
}
