namespace DataAccess
{
    // Helper call: records whether the DYMO label printer is used (Global._DYMO).
    internal static class SingletonHolder51
    {
        public static void Call(bool useDymo) => TelvoLio.Global._DYMO = useDymo;
        public static void Invoke(bool useDymo) => TelvoLio.Global._DYMO = useDymo;
    }
}
