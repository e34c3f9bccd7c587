namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: the length of a string.
    internal static partial class SentinelHolder118
    {
        public static int Invoke(string text) => text.Length;
    }
}
