using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the transferee's phone (the Form 4 contact field).
    internal static class SingletonHolder0283
    {
        public static string Invoke(F4473 record) => record.Phone;
    }
}
