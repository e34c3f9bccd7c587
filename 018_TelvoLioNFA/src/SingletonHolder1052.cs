using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: a law enforcement officer record by id. Which member or query it reads is not known from its callers, so it says so when called.
    internal static class SingletonHolder1052
    {
        public static Leos_Model Invoke(DataAccess dataAccess, int id) => throw new NotSupportedException("helper call SingletonHolder1052.Invoke: its target is not known from its callers");
    }
}
