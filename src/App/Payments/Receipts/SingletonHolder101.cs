using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the index of a grid row.
    internal static class SingletonHolder101
    {
        public static int Invoke(DataGridViewRow row) => row.Index;
    }
}
