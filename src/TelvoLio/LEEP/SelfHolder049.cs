using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the NICS response date (NICS_ResponseDate in the readable FillFormFields).
    internal static class SelfHolder049
    {
        public static DateTime Invoke(F4473 form) => form.NICS_ResponseDate;
    }
}
