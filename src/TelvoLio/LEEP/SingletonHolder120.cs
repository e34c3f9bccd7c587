using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: whether the first date is after the second.
    internal static class SingletonHolder120
    {
        public static bool Call(DateTime a, DateTime b) => a > b;
        public static bool Invoke(DateTime a, DateTime b) => a > b;
    }
}
