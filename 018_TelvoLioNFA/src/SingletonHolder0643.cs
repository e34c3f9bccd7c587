using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the law enforcement officer id of the NFA information. Which member or query it reads is not known from its callers, so it says so when called.
    internal static class SingletonHolder0643
    {
        public static int Invoke(NFA_Info_Model info) => throw new NotSupportedException("helper call SingletonHolder0643.Invoke: its target is not known from its callers");
    }
}
