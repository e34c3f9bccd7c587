using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the transferor's licence type code (LicenseTypeCode), a field the check form shows.
    internal static class InstanceHolder134
    {
        public static string c65b74b6c807321bdb9bcf4bd96232f9a(F4473 form) => form.LicenseTypeCode;
        public static string Invoke(F4473 form) => form.LicenseTypeCode;
    }
}
