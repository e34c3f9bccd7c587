using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's long gun box (LongGun), one of the firearm kinds the check form names.
    internal static class SharedHolder054
    {
        public static int Invoke(F4473 form) => form.LongGun;
    }
}
