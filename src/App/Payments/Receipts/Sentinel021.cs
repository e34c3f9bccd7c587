namespace App.Payments.Receipts
{
    // Helper call: a new drop-down of the program's kind (TelvoLio.Controls.ComboBoxBase: the ones whose list type the designer sets).
    internal static partial class Sentinel021
    {
        public static TelvoLio.Controls.ComboBoxBase Run() => new TelvoLio.Controls.ComboBoxBase();
    }
}
