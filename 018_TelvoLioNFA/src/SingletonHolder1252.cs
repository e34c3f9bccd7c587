using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the reason field, read from the store record. Which member or query it reads is not known from its callers, so it says so when called.
    internal static class SingletonHolder1252
    {
        public static string Invoke(Store_Model store) => throw new NotSupportedException("helper call SingletonHolder1252.Invoke: its target is not known from its callers");
    }
}
