using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the NICS proceed number (NICS_ProceedNumber in the readable FillFormFields).
    internal static class InstanceHolder038
    {
        public static string Invoke(F4473 form) => form.NICS_ProceedNumber;
    }
}
