using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the selected row at an index.
    internal static class SelfHolder049
    {
        public static DataGridViewRow Invoke(DataGridViewSelectedRowCollection rows, int index) => rows[index];
    }
}
