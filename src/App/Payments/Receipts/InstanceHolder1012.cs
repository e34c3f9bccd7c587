namespace App.Payments.Receipts
{
    // Helper call: the colour white (the mark boxes' DisabledBackColor).
    internal static partial class InstanceHolder1012
    {
        public static System.Drawing.Color Run() => System.Drawing.Color.White;
    }
}
