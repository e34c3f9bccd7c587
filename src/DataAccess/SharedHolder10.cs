using System;

namespace DataAccess
{
    // Helper call: a random number from min (inclusive) to max (exclusive).
    internal static class SharedHolder10
    {
        public static int Apply(Random random, int min, int max) => random.Next(min, max);
        public static int Compute(Random random, int min, int max) => random.Next(min, max);
        public static int Invoke(Random random, int min, int max) => random.Next(min, max);
        public static int Run(Random random, int min, int max) => random.Next(min, max);
    }
}
