namespace App.Payments.Receipts
{
    // Helper call: sets the anchors of a control.
    internal static partial class InstanceHolder0604
    {
        public static void Invoke(System.Windows.Forms.Control control, System.Windows.Forms.AnchorStyles anchor) => control.Anchor = anchor;
    }
}
