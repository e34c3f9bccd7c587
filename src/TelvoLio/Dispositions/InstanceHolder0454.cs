namespace TelvoLio.Dispositions
{
    // Helper call: whether the DYMO label printer is used (Global._DYMO).
    internal static partial class InstanceHolder0454
    {
        public static bool InvokeStatic() => Global._DYMO;
    }
}
