namespace TelvoLio.Dispositions
{
    // Helper call: whether the DYMO label printer is used (Global._DYMO), which offers the label check box.
    internal static partial class SingletonHolder007
    {
        public static bool Call() => Global._DYMO;
    }
}
