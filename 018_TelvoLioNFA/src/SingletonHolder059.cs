using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the id field of the NFA information. Which member or query it reads is not known from its callers, so it says so when called.
    internal static class SingletonHolder059
    {
        public static string Invoke(NFA_Info_Model info) => throw new NotSupportedException("helper call SingletonHolder059.Invoke: its target is not known from its callers");
    }
}
