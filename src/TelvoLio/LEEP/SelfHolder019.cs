using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the header and row-header back colour of the WA pistol window's grids (SystemColors.Control in the twin designers)
    internal static class SelfHolder019
    {
        public static System.Drawing.Color Invoke() => System.Drawing.SystemColors.Control;
    }
}
