namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: a random number from the lower bound up to (not including) the upper bound.
    internal static partial class SentinelHolder072
    {
        public static int Invoke(System.Random random, int minValue, int maxValue) => random.Next(minValue, maxValue);
    }
}
