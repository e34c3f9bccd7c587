using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: waits the given milliseconds before the next entry.
    internal static class InstanceHolder070
    {
        public static void Call(int milliseconds) => System.Threading.Thread.Sleep(milliseconds);
        public static void Execute(int milliseconds) => System.Threading.Thread.Sleep(milliseconds);
    }
}
