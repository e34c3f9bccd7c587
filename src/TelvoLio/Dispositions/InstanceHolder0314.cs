using System;

namespace TelvoLio.Dispositions
{
    // Helper call: an amount typed as text, as a number.
    internal static partial class InstanceHolder0314
    {
        public static double Get(string text) => Convert.ToDouble(text);
    }
}
