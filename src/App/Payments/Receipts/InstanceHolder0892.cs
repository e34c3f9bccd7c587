namespace App.Payments.Receipts
{
    // Helper call: sets the list a drop-down of the program's kind loads.
    internal static partial class InstanceHolder0892
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase combo, TelvoLio.Controls.ComboTypeEnum type) => combo.ComboType = type;
    }
}
