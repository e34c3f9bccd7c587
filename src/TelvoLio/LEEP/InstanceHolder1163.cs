using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the date as short text.
    internal static class InstanceHolder1163
    {
        public static string Call(ref DateTime date) => date.ToShortDateString();
        public static string Invoke(ref DateTime date) => date.ToShortDateString();
    }
}
