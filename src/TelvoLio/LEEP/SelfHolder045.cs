using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: starts the timer (alertTimer.Start() in the readable menu-closing handler).
    internal static class SelfHolder045
    {
        public static void Invoke(Timer timer) => timer.Start();
    }
}
