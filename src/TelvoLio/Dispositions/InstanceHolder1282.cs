namespace TelvoLio.Dispositions
{
    // Helper call: whether the store keeps full licence numbers (Global._FullFFL).
    internal static partial class InstanceHolder1282
    {
        public static bool Execute() => Global._FullFFL;
        public static bool Call() => Global._FullFFL;
    }
}
