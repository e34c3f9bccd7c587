using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the NICS response time (NICS_ResponseTime in the readable FillFormFields).
    internal static class Sentinel017
    {
        public static string Invoke(F4473 form) => form.NICS_ResponseTime;
    }
}
