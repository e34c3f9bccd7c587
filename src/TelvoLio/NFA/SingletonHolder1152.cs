using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the transferee's state (third address part).
    internal static class SingletonHolder1152
    {
        public static string Invoke(F4473 record) => record.State;
    }
}
