namespace App.Payments.Receipts
{
    // Helper call: sets the border style of a form.
    internal static partial class InstanceHolder106
    {
        public static void Run(System.Windows.Forms.Form form, System.Windows.Forms.FormBorderStyle style) => form.FormBorderStyle = style;
    }
}
