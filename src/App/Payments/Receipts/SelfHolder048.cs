namespace App.Payments.Receipts
{
    // Helper call: sets whether a text box formats its input.
    internal static partial class SelfHolder048
    {
        public static void Invoke(TelvoLio.Controls.TextBoxBase box, bool formatInput) => box.FormatInput = formatInput;
    }
}
