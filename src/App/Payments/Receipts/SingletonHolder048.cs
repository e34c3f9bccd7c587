namespace App.Payments.Receipts
{
    // Helper call: sets whether a drop-down of the program's kind checks its text when left.
    internal static partial class SingletonHolder048
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase combo, bool validate) => combo.Validate = validate;
    }
}
