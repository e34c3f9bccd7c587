namespace App.Payments.Receipts
{
    // Helper call: sets the longest text a box takes.
    internal static partial class InstanceHolder0234
    {
        public static void Invoke(System.Windows.Forms.TextBoxBase box, int maxLength) => box.MaxLength = maxLength;
    }
}
