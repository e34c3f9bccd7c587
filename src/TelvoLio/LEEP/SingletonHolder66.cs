using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets the refresh control's inner spacing.
    internal static class SingletonHolder66
    {
        public static void Invoke(TelvoLio.Controls.TimerControl control, int padding) => control.Padding = new Padding(padding);
    }
}
