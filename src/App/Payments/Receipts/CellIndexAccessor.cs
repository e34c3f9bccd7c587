namespace App.Payments.Receipts
{
    // Helper call: the row of a clicked grid cell.
    internal static partial class CellIndexAccessor
    {
        public static int Invoke(System.Windows.Forms.DataGridViewCellEventArgs e) => e.RowIndex;
    }
}
