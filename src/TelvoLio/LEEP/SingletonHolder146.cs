using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the day of the date (the middle part of the date text the window writes as month/day/year).
    internal static class SingletonHolder146
    {
        public static object Invoke(ref DateTime date) => date.Day;
    }
}
