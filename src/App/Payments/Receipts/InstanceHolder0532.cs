namespace App.Payments.Receipts
{
    // Helper call: sets the location of a dialog.
    internal static partial class InstanceHolder0532
    {
        public static void Invoke(System.Windows.Forms.Form dialog, System.Drawing.Point location) => dialog.Location = location;
    }
}
