using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's NICS result (NICSResult).
    internal static class SelfHolder024
    {
        public static int Invoke(F4473 form) => form.NICSResult;
    }
}
