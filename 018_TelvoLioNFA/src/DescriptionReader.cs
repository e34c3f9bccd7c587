using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the description field of the Form 4 window, read from the 4473 record. Which member or query it reads is not known from its callers, so it says so when called.
    internal static class DescriptionReader
    {
        public static string Invoke(F4473 record) => throw new NotSupportedException("helper call DescriptionReader.Invoke: its target is not known from its callers");
    }
}
