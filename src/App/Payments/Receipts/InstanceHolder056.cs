namespace App.Payments.Receipts
{
    // Helper call: sets the height of a drop-down's items.
    internal static partial class InstanceHolder056
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, int height) => combo.ItemHeight = height;
    }
}
