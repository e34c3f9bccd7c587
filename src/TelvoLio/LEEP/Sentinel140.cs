using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's manifest number (ManifestNumber), a field the check form shows.
    internal static class Sentinel140
    {
        public static string Invoke(F4473 form) => form.ManifestNumber;
    }
}
