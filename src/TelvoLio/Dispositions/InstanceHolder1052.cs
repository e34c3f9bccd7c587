using System;

namespace TelvoLio.Dispositions
{
    // Helper call: a date written in a format.
    internal static partial class InstanceHolder1052
    {
        public static string Get(ref DateTime value, string format) => value.ToString(format);
    }
}
