namespace App.Payments.Receipts
{
    // Helper call: the data source of a grid.
    internal static partial class Holder083
    {
        public static object Invoke(System.Windows.Forms.DataGridView grid) => grid.DataSource;
    }
}
