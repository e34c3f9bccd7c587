using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's alternate documentation (Alternate_Documentation), entered at the end of the site's rules.
    internal static class SelfHolder026
    {
        public static string Invoke(F4473 form) => form.Alternate_Documentation;
    }
}
