using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the text colour of the WA pistol window's grid cells (SystemColors.ControlText in the twin designers)
    internal static class SharedHolder070
    {
        public static System.Drawing.Color Invoke() => System.Drawing.SystemColors.ControlText;
    }
}
