namespace App.Payments.Receipts
{
    // Helper call: sets the style of a drop-down.
    internal static partial class SelfHolder039
    {
        public static void Invoke(DevComponents.DotNetBar.Controls.ComboBoxEx combo, DevComponents.DotNetBar.eDotNetBarStyle style) => combo.Style = style;
    }
}
