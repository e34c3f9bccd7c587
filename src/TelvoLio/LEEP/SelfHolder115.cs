using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the month of the date (the first part of the date text the window writes as month/day/year).
    internal static class SelfHolder115
    {
        public static object Invoke(ref DateTime date) => date.Month;
    }
}
