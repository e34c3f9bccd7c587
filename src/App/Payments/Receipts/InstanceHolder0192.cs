namespace App.Payments.Receipts
{
    // Helper call: whether the signature pad is connected (Global._TopazConnected).
    internal static partial class InstanceHolder0192
    {
        public static bool Get() => TelvoLio.Global._TopazConnected;
    }
}
