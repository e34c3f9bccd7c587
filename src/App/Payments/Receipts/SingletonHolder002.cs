namespace App.Payments.Receipts
{
    // Helper call: sets whether a drop-down of the program's kind adds the new-entry row.
    internal static partial class SingletonHolder002
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase combo, bool add) => combo.AddNewRow = add;
    }
}
