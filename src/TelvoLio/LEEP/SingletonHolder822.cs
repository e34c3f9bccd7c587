using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: makes the window's refresh control (the TimerControl its code reads).
    internal static class SingletonHolder822
    {
        public static TelvoLio.Controls.TimerControl Invoke() => new TelvoLio.Controls.TimerControl();
    }
}
