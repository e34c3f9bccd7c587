using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets the refresh control's countdown seconds (its designer's first number after the dock).
    internal static class SelfHolder090
    {
        public static void Invoke(TelvoLio.Controls.TimerControl control, int seconds) => control.Interval = seconds;
    }
}
