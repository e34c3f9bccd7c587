namespace App.Payments.Receipts
{
    // Helper call: a new text box of the program's kind (TelvoLio.Controls.TextBoxBase: the boxes whose mark type the designer sets).
    internal static partial class InstanceHolder0353
    {
        public static TelvoLio.Controls.TextBoxBase Run() => new TelvoLio.Controls.TextBoxBase();
    }
}
