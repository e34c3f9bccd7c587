namespace App.Payments.Receipts
{
    // Helper call: sets a drop-down's auto-complete source.
    internal static partial class InstanceHolder1154
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, System.Windows.Forms.AutoCompleteSource source) => combo.AutoCompleteSource = source;
    }
}
