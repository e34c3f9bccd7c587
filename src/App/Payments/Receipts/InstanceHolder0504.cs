namespace App.Payments.Receipts
{
    // Helper call: whether signatures are captured on the pad (Global._TopazCapture).
    internal static partial class InstanceHolder0504
    {
        public static bool Get() => TelvoLio.Global._TopazCapture;
    }
}
