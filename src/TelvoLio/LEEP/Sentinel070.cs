using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets the 4473's proceed flag (PleaseProceed in the readable check handler of the default window).
    internal static class Sentinel070
    {
        public static void Invoke(F4473 form, int value) => form.PleaseProceed = value;
    }
}
