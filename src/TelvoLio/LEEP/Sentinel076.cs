using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the date a text gives.
    internal static class Sentinel076
    {
        public static DateTime Invoke(string text) => DateTime.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
    }
}
