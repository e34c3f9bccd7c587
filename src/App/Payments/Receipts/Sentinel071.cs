namespace App.Payments.Receipts
{
    // Helper call: sets whether a drop-down formats its items.
    internal static partial class Sentinel071
    {
        public static void Invoke(System.Windows.Forms.ListControl list, bool enabled) => list.FormattingEnabled = enabled;
    }
}
