using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the transferee's ZIP code (fourth address part).
    internal static class SingletonHolder0423
    {
        public static string Invoke(F4473 record) => record.Zipcode;
    }
}
