using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: a value of the NFA information that decides whether the CLEO fields are filled. Which member or query it reads is not known from its callers, so it says so when called.
    internal static class SingletonHolder041
    {
        public static object Invoke(NFA_Info_Model info) => throw new NotSupportedException("helper call SingletonHolder041.Invoke: its target is not known from its callers");
    }
}
