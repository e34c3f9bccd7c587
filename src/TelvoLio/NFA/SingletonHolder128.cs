using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: whether the program runs as a manufacturer (Global._Manufacturing, which NFAManager keeps): the lookups then read the manufacturing tables.
    internal static class SingletonHolder128
    {
        public static bool Call() => Global._Manufacturing;
    }
}
