namespace App.Payments.Receipts
{
    // Helper call: sets the filter of a drop-down of the program's kind.
    internal static partial class InstanceHolder0573
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase combo, string filter) => combo.FilterString = filter;
    }
}
