using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the cell back colour of the WA pistol window's grids (SystemColors.Window in the twin designers)
    internal static class SharedHolder047
    {
        public static System.Drawing.Color Invoke() => System.Drawing.SystemColors.Window;
    }
}
