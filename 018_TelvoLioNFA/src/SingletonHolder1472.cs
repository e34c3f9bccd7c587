using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the start date of the Form 4 window, read from the 4473 record. Which member or query it reads is not known from its callers, so it says so when called.
    internal static class SingletonHolder1472
    {
        public static string Invoke(F4473 record) => throw new NotSupportedException("helper call SingletonHolder1472.Invoke: its target is not known from its callers");
    }
}
