using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's NICS status (NICSStatus).
    internal static class SelfHolder116
    {
        public static int Invoke(F4473 form) => form.NICSStatus;
    }
}
