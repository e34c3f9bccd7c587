using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the expiry field of the Form 4 window, read from the 4473 record. Which member or query it reads is not known from its callers, so it says so when called.
    internal static class Marker059
    {
        public static string Invoke(F4473 record) => throw new NotSupportedException("helper call Marker059.Invoke: its target is not known from its callers");
    }
}
