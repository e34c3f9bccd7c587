namespace App.Payments.Receipts
{
    // Helper call: sets the text alignment of a label.
    internal static partial class Holder084
    {
        public static void Invoke(DevComponents.DotNetBar.LabelX label, System.Drawing.StringAlignment alignment) => label.TextAlignment = alignment;
    }
}
