namespace App.Payments.Receipts
{
    // Helper call: shows or hides a form's icon.
    internal static partial class InstanceHolder0184
    {
        public static void Run(System.Windows.Forms.Form form, bool showIcon) => form.ShowIcon = showIcon;
    }
}
