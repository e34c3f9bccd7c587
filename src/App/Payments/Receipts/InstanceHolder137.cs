namespace App.Payments.Receipts
{
    // Helper call: shows or hides a menu item.
    internal static partial class InstanceHolder137
    {
        public static void Invoke(System.Windows.Forms.ToolStripItem item, bool visible) => item.Visible = visible;
    }
}
