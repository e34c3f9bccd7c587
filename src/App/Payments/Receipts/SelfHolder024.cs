namespace App.Payments.Receipts
{
    // Helper call: sets the text of a drop-down.
    internal static partial class SelfHolder024
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, string text) => combo.Text = text;
    }
}
