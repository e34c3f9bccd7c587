namespace App.Payments.Receipts
{
    // Helper call: sets the kind of mark a text box shows.
    internal static partial class InstanceHolder111
    {
        public static void Invoke(TelvoLio.Controls.TextBoxBase box, TelvoLio.Controls.MarkTextEnum type) => box.WatermarkType = type;
    }
}
