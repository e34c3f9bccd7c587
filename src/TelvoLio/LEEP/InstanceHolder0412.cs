using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets whether the refresh control scrolls.
    internal static class InstanceHolder0412
    {
        public static void Invoke(TelvoLio.Controls.TimerControl control, bool scroll) => control.AutoScroll = scroll;
    }
}
