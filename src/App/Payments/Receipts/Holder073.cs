namespace App.Payments.Receipts
{
    // Helper call: sets where a form opens.
    internal static partial class Holder073
    {
        public static void Run(System.Windows.Forms.Form form, System.Windows.Forms.FormStartPosition position) => form.StartPosition = position;
    }
}
