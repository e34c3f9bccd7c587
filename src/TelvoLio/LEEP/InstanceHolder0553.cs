using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the selection back colour of the WA pistol window's grid cells (SystemColors.Highlight in the twin designers)
    internal static class InstanceHolder0553
    {
        public static System.Drawing.Color Invoke() => System.Drawing.SystemColors.Highlight;
    }
}
