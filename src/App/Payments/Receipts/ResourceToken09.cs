namespace App.Payments.Receipts
{
    // Helper call: lays a control out (the designer's last step).
    internal static partial class ResourceToken09
    {
        public static void Run(System.Windows.Forms.Control control) => control.PerformLayout();
    }
}
