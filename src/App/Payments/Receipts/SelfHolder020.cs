namespace App.Payments.Receipts
{
    // Helper call: attaches a drop-down's selection handler.
    internal static partial class SelfHolder020
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, System.EventHandler handler) => combo.SelectedIndexChanged += handler;
    }
}
