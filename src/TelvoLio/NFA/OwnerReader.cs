using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the transferee's name (the Form 4 owner field).
    internal static class OwnerReader
    {
        public static string Invoke(F4473 record) => record.Name;
    }
}
