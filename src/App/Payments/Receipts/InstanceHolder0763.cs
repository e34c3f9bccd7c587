namespace App.Payments.Receipts
{
    // Helper call: a new drop-down.
    internal static partial class InstanceHolder0763
    {
        public static DevComponents.DotNetBar.Controls.ComboBoxEx Run() => new DevComponents.DotNetBar.Controls.ComboBoxEx();
    }
}
