using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the seller named on the 4473 record (FFL_Name), when the store names no NFA authorized person.
    internal static class SingletonHolder1472
    {
        public static string Invoke(F4473 record) => record.FFL_Name;
    }
}
