using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's supplemental documentation (Supplemental_Documentation), entered at the end of the site's rules.
    internal static class SharedHolder098
    {
        public static string Invoke(F4473 form) => form.Supplemental_Documentation;
    }
}
