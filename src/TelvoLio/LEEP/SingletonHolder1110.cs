using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: stops the timer (alertTimer.Stop() in the readable menu-opening handler).
    internal static class SingletonHolder1110
    {
        public static void Invoke(Timer timer) => timer.Stop();
    }
}
