namespace App.Payments.Receipts
{
    // Helper call: sets a point held in a local (new Point(x, y)).
    internal static partial class InstanceHolder0502
    {
        public static void Call(ref System.Drawing.Point point, int x, int y) => point = new System.Drawing.Point(x, y);
    }
}
