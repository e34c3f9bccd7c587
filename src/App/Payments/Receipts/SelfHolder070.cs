namespace App.Payments.Receipts
{
    // Helper call: attaches a form's load handler.
    internal static partial class SelfHolder070
    {
        public static void Run(System.Windows.Forms.Form form, System.EventHandler handler) => form.Load += handler;
    }
}
