using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the start date offered before the 4473 record's own. Which member or query it reads is not known from its callers, so it says so when called.
    internal static class Marker105
    {
        public static string Execute() => throw new NotSupportedException("helper call Marker105.Execute: its target is not known from its callers");
    }
}
