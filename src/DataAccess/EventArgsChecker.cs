namespace DataAccess
{
    // Helper call: whether the licence check succeeded (FFLEventArgs.IsValid).
    internal static class EventArgsChecker
    {
        public static bool Invoke(TelvoLio.AssemblyAcquire.FFLEventArgs e) => e.IsValid;
    }
}
