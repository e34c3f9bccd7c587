namespace App.Payments.Receipts
{
    // Helper call: sets the statement a drop-down of the program's kind loads from.
    internal static partial class InstanceHolder1452
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase combo, string select) => combo.SelectString = select;
    }
}
