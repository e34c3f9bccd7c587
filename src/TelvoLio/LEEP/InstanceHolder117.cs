using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets the refresh control's status text.
    internal static class InstanceHolder117
    {
        public static void Invoke(TelvoLio.Controls.TimerControl control, string text) => control.Update_Timer_Label(text);
    }
}
