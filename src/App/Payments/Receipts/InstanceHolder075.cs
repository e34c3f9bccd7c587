namespace App.Payments.Receipts
{
    // Helper call: sets the background colour of a disabled text box.
    internal static partial class InstanceHolder075
    {
        public static void Invoke(DevComponents.DotNetBar.Controls.TextBoxX box, System.Drawing.Color color) => box.DisabledBackColor = color;
    }
}
