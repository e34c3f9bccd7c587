namespace App.Payments.Receipts
{
    // Helper call: sets the kind of value a text box holds.
    internal static partial class SelfHolder131
    {
        public static void Invoke(TelvoLio.Controls.TextBoxBase box, TelvoLio.Controls.ControlTypeEnum type) => box.ControlType = type;
    }
}
