using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's other-firearm mark (OtherFirearm), one of the firearm kinds the check form names.
    internal static class InstanceHolder1342
    {
        public static int Invoke(F4473 form) => form.OtherFirearm;
    }
}
