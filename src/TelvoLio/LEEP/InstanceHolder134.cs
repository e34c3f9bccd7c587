using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the transferor's licence type code (LicenseTypeCode), a field the check form shows.
    internal static class InstanceHolder134
    {
        public static string Invoke(F4473 form) => form.LicenseTypeCode;
    }
}
