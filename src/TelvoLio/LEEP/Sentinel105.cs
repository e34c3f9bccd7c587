using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's form number (F4473Number, which the readable Premium window checks before reprocessing).
    internal static class Sentinel105
    {
        public static string Call(F4473 form) => form.F4473Number;
        public static string Invoke(F4473 form) => form.F4473Number;
    }
}
