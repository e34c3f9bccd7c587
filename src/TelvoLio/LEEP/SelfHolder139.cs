using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the firearm's type.
    internal static class SelfHolder139
    {
        public static string Invoke(TempFirearm_Model firearm) => firearm.Type;
    }
}
