namespace App.Payments.Receipts
{
    // Helper call: the colour of a window's background (the mark boxes' BackColor).
    internal static partial class InstanceHolder103
    {
        public static System.Drawing.Color Run() => System.Drawing.SystemColors.Window;
    }
}
