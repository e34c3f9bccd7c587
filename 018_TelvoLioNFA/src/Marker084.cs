using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the NFA information of a 4473 record. Which member or query it reads is not known from its callers, so it says so when called.
    internal static class Marker084
    {
        public static NFA_Info_Model Invoke(DataAccess dataAccess, int id) => throw new NotSupportedException("helper call Marker084.Invoke: its target is not known from its callers");
    }
}
