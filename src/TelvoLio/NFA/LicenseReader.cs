using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the licence number on the 4473 record (the Form 4 licence field).
    internal static class LicenseReader
    {
        public static string Invoke(F4473 record) => record.LicenseNumber;
    }
}
