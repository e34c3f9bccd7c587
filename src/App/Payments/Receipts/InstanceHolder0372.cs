namespace App.Payments.Receipts
{
    // Helper call: shows or hides a text box's custom button.
    internal static partial class InstanceHolder0372
    {
        public static void Invoke(DevComponents.DotNetBar.Controls.TextBoxX box, bool visible) => box.ButtonCustom.Visible = visible;
    }
}
