using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the year of the date (the last part of the date text the window writes as month/day/year).
    internal static class InstanceHolder058
    {
        public static int Invoke(ref DateTime date) => date.Year;
    }
}
