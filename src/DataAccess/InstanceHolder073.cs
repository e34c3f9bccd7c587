namespace DataAccess
{
    // Helper call: whether the program plays its scan sounds (Global._Sound).
    internal static class InstanceHolder073
    {
        public static bool Invoke() => TelvoLio.Global._Sound;
    }
}
