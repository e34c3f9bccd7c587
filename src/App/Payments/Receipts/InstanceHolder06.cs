namespace App.Payments.Receipts
{
    // Helper call: sets whether a drop-down of the program's kind serves manufacturing.
    internal static partial class InstanceHolder06
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase combo, bool manufacturing) => combo.ManufacturingComboBox = manufacturing;
    }
}
