using System.Windows.Forms;
using TelvoLio.QBDispose;

namespace TelvoLio.QuickBooks
{
    /// <summary>The QuickBooks steps the manual 4473 window asks for (written from its calls).</summary>
    internal static class Manage
    {
        /// <summary>Shows the sales receipt window, where the receipt is posted to QuickBooks.</summary>
        public static DialogResult SaveSalesReceipt(QBSalesReceipt receipt)
        {
            return receipt.ShowDialog();
        }
    }
}
