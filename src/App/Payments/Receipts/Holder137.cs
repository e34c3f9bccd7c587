namespace App.Payments.Receipts
{
    // Helper call: a new text box (the mark boxes).
    internal static partial class Holder137
    {
        public static DevComponents.DotNetBar.Controls.TextBoxX Run() => new DevComponents.DotNetBar.Controls.TextBoxX();
    }
}
