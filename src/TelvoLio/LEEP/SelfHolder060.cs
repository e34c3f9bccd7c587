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
        public static string c65b74b6c807321bdb9bcf4bd96232f9a(F4473 form) => form.vNICSAccessNumbers;
    }
}
