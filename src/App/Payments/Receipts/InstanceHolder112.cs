namespace App.Payments.Receipts
{
    // Helper call: the x of a point held in a local.
    internal static partial class InstanceHolder112
    {
        public static int Call(ref System.Drawing.Point point) => point.X;
    }
}
