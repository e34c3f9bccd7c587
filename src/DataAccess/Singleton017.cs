namespace DataAccess
{
    // Helper call: records whether the program runs with the full licence set (Global._FullFFL).
    internal static class Singleton017
    {
        public static void Invoke(bool fullFfl) => TelvoLio.Global._FullFFL = fullFfl;
    }
}
