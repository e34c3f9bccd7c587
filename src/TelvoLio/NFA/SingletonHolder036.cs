using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the transferee's city (second address part).
    internal static class SingletonHolder036
    {
        public static string Invoke(F4473 record) => record.City;
    }
}
