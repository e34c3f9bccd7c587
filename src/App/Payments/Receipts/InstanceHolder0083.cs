namespace App.Payments.Receipts
{
    // Helper call: sets the background colour of a control.
    internal static partial class InstanceHolder0083
    {
        public static void Invoke(System.Windows.Forms.Control control, System.Drawing.Color color) => control.BackColor = color;
    }
}
