namespace App.Payments.Receipts
{
    // Helper call: sets a drop-down's auto-complete mode.
    internal static partial class SelfHolder007
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, System.Windows.Forms.AutoCompleteMode mode) => combo.AutoCompleteMode = mode;
    }
}
