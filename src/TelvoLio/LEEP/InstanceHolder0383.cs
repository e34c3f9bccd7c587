using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the date moved by some days (AddDays).
    internal static class InstanceHolder0383
    {
        public static DateTime Call(ref DateTime date, double days) => date.AddDays(days);
        public static DateTime Invoke(ref DateTime date, double days) => date.AddDays(days);
    }
}
