namespace App.Payments.Receipts
{
    // Helper call: the colour white (the text boxes' DisabledBackColor).
    internal static partial class SingletonHolder006
    {
        public static System.Drawing.Color Run() => System.Drawing.Color.White;
    }
}
