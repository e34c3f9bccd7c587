namespace App.Payments.Receipts
{
    // Helper call: sets whether a drop-down of the program's kind adds an empty row.
    internal static partial class SelfHolder032
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase combo, bool add) => combo.AddEmptyRow = add;
    }
}
