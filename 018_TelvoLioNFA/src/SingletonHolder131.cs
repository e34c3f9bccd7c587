using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the text the Form 4 window parses for its expiry field. Which member or query it reads is not known from its callers, so it says so when called.
    internal static class SingletonHolder131
    {
        public static string Execute() => throw new NotSupportedException("helper call SingletonHolder131.Execute: its target is not known from its callers");
    }
}
