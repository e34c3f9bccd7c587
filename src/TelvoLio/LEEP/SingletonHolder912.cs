using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the whole days from the first date to the second.
    internal static class SingletonHolder912
    {
        public static int InvokeStatic(DateTime from, DateTime to) => (int)(to - from).TotalDays;
    }
}
