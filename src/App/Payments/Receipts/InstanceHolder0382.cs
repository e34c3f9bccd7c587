namespace App.Payments.Receipts
{
    // Helper call: shows or hides a form's control box.
    internal static partial class InstanceHolder0382
    {
        public static void Run(System.Windows.Forms.Form form, bool controlBox) => form.ControlBox = controlBox;
    }
}
