namespace App.Payments.Receipts
{
    // Helper call: makes a grid read-only or editable.
    internal static partial class InstanceHolder1062
    {
        public static void Invoke(System.Windows.Forms.DataGridView grid, bool readOnly) => grid.ReadOnly = readOnly;
    }
}
