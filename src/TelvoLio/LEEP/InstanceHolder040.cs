using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the raw NICS response time (NICS_ResponseTimeRaw in the readable FillFormFields).
    internal static class InstanceHolder040
    {
        public static string Invoke(F4473 form) => form.NICS_ResponseTimeRaw;
    }
}
