using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the mouse position's y.
    internal static class SingletonHolder522
    {
        public static int c65b74b6c807321bdb9bcf4bd96232f9a(MouseEventArgs e) => e.Y;
        public static int Invoke(MouseEventArgs e) => e.Y;
    }
}
