namespace DataAccess
{
    // Helper call: whether the program runs with the full licence set (Global._FullFFL).
    internal static class Singleton104
    {
        public static bool Get() => TelvoLio.Global._FullFFL;
        public static bool Invoke() => TelvoLio.Global._FullFFL;
    }
}
