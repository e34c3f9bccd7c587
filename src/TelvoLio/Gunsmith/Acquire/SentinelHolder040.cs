namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: a new random number source.
    internal static partial class SentinelHolder040
    {
        public static System.Random Call() => new System.Random();
    }
}
