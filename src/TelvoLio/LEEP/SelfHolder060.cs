using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the NICS access numbers (vNICSAccessNumbers in the readable FillFormFields).
    internal static class SelfHolder060
    {
        public static string Invoke(F4473 form) => form.vNICSAccessNumbers;
    }
}
