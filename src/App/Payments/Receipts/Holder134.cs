namespace App.Payments.Receipts
{
    // Helper call: the height of a control.
    internal static partial class Holder134
    {
        public static int Invoke(System.Windows.Forms.Control control) => control.Height;
    }
}
