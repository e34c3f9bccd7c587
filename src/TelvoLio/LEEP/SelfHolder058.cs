using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: cancels (or not) the event (e.Cancel in the readable menu-opening handler).
    internal static class SelfHolder058
    {
        public static void Invoke(System.ComponentModel.CancelEventArgs e, bool cancel) => e.Cancel = cancel;
    }
}
