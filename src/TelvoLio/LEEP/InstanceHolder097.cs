using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the weekday of the date.
    internal static class InstanceHolder097
    {
        public static DayOfWeek Call(ref DateTime date) => date.DayOfWeek;
        public static DayOfWeek Invoke(ref DateTime date) => date.DayOfWeek;
    }
}
