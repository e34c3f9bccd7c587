namespace DataAccess
{
    // Helper call: a new silent licence (EZ check) lookup window, for the full or the basic licence set.
    internal static class Singleton107
    {
        public static TelvoLio.ATF.SilentEZCheck Call(bool fullFfl) => new TelvoLio.ATF.SilentEZCheck(fullFfl);
    }
}
