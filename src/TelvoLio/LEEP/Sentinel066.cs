using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets the date the 4473's check expires (P_ExpirationDateTime).
    internal static class Sentinel066
    {
        public static void Invoke(F4473 form, DateTime date) => form.P_ExpirationDateTime = date;
    }
}
