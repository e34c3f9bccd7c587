using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the mouse position's x.
    internal static class SelfHolder086
    {
        public static int Invoke(MouseEventArgs e) => e.X;
    }
}
