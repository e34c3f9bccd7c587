namespace App.Payments.Receipts
{
    // Helper call: the border style of a text box.
    internal static partial class InstanceHolder0143
    {
        public static DevComponents.DotNetBar.ElementStyle Invoke(DevComponents.DotNetBar.Controls.TextBoxX box) => box.Border;
    }
}
