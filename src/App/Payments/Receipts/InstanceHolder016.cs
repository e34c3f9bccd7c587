namespace App.Payments.Receipts
{
    // Helper call: sets the client size of a form.
    internal static partial class InstanceHolder016
    {
        public static void Run(System.Windows.Forms.Form form, System.Drawing.Size size) => form.ClientSize = size;
    }
}
