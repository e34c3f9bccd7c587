namespace TelvoLio.Dispositions
{
    // Helper call: whether a gunsmith receipt is printed (Global._GunsmithReceipt).
    internal static partial class InstanceHolder1153
    {
        public static bool InvokeStatic() => Global._GunsmithReceipt;
        public static bool Invoke() => Global._GunsmithReceipt;
    }
}
