namespace App.Payments.Receipts
{
    // Helper call: sets the style of a button.
    internal static partial class InstanceHolder1242
    {
        public static void Invoke(DevComponents.DotNetBar.ButtonX button, DevComponents.DotNetBar.eDotNetBarStyle style) => button.Style = style;
    }
}
