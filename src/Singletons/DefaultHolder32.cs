namespace Singletons
{
    // Helper call: the DYMO label printer choice (Global._DYMO).
    internal static partial class DefaultHolder32
    {
        public static bool Call() => TelvoLio.Global._DYMO;
    }
}
