using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the date of the 4473's NICS check (NICSCheckDate in the readable transfer handler).
    internal static class SharedHolder024
    {
        public static DateTime Invoke(F4473 form) => form.NICSCheckDate;
        public static DateTime c65b74b6c807321bdb9bcf4bd96232f9a(F4473 form) => form.NICSCheckDate;
    }
}
