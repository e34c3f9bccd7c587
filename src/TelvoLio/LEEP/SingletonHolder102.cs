using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's form number (F4473Number), a field the check form shows.
    internal static class SingletonHolder102
    {
        public static string Invoke(F4473 form) => form.F4473Number;
    }
}
