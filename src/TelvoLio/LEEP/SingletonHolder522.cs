using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the mouse position's y.
    internal static class SingletonHolder522
    {
        public static int Invoke(MouseEventArgs e) => e.Y;
    }
}
