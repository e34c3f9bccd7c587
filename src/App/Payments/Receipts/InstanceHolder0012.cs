namespace App.Payments.Receipts
{
    // Helper call: the y of a point held in a local.
    internal static partial class InstanceHolder0012
    {
        public static int Call(ref System.Drawing.Point point) => point.Y;
    }
}
