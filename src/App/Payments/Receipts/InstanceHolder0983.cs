using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the data item a grid row is bound to.
    internal static class InstanceHolder0983
    {
        public static object Invoke(DataGridViewRow row) => row.DataBoundItem;
    }
}
