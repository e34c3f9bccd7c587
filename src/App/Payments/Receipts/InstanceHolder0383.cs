using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the selected rows of a grid.
    internal static class InstanceHolder0383
    {
        public static DataGridViewSelectedRowCollection Invoke(DataGridView grid) => grid.SelectedRows;
    }
}
