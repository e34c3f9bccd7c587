using System;

namespace TelvoLio.NFA
{
    // Helper call: a value as a whole number.
    internal static class SingletonHolder0213
    {
        public static int Call(object value) => Convert.ToInt32(value);
        public static int Execute(object value) => Convert.ToInt32(value);
    }
}
