namespace TelvoLio.Dispositions
{
    // Helper call: whether the DYMO label printer is used (Global._DYMO).
    internal static partial class AmberKernel
    {
        public static bool Call() => Global._DYMO;
    }
}
