namespace App.Payments.Receipts
{
    // Helper call: attaches a click handler.
    internal static partial class SelfHolder050
    {
        public static void Invoke(System.Windows.Forms.Control control, System.EventHandler handler) => control.Click += handler;
    }
}
