namespace TelvoLio.Dispositions
{
    // Helper call: whether the transfer receipt is printed (Global._TransferReceipt).
    internal static partial class InstanceHolder033
    {
        public static void Call(bool value) => Global._TransferReceipt = value;
    }
}
