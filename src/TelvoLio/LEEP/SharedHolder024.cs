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
    }
}
