namespace App.Payments.Receipts
{
    // Helper call: sets whether a control sizes itself (AutoSize).
    internal static partial class InstanceHolder0462
    {
        public static void Invoke(System.Windows.Forms.Control control, bool autoSize) => control.AutoSize = autoSize;
    }
}
