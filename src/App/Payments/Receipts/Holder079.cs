namespace App.Payments.Receipts
{
    // Helper call: a new button.
    internal static partial class Holder079
    {
        public static DevComponents.DotNetBar.ButtonX Run() => new DevComponents.DotNetBar.ButtonX();
    }
}
