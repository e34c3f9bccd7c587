namespace App.Payments.Receipts
{
    // Helper call: attaches a key-press handler.
    internal static partial class SelfHolder012
    {
        public static void Invoke(System.Windows.Forms.Control control, System.Windows.Forms.KeyPressEventHandler handler) => control.KeyPress += handler;
    }
}
