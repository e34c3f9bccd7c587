namespace App.Payments.Receipts
{
    // Helper call: the background style of a label.
    internal static partial class AmberVault
    {
        public static DevComponents.DotNetBar.ElementStyle Invoke(DevComponents.DotNetBar.LabelX label) => label.BackgroundStyle;
    }
}
