namespace App.Payments.Receipts
{
    // Helper call: sets the alignment of a text box's text.
    internal static partial class InstanceHolder0323
    {
        public static void Invoke(System.Windows.Forms.TextBox box, System.Windows.Forms.HorizontalAlignment alignment) => box.TextAlign = alignment;
    }
}
