namespace DataAccess
{
    // Helper call: whether the NFA feature is on (Global._NFAFeature), which picks the disposal list the assembly window loads.
    internal static class Singleton091
    {
        public static bool Call() => TelvoLio.Global._NFAFeature;
        public static bool Invoke() => TelvoLio.Global._NFAFeature;
    }
}
