using System;

namespace DataAccess
{
    // Helper call: a new random number generator (read with SharedHolder10).
    internal static class InstanceHolder079
    {
        public static Random Call() => new Random();
        public static Random Create() => new Random();
        public static Random Invoke() => new Random();
        public static Random InvokeStatic() => new Random();
    }
}
