using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the NICS check number (vNICSCheckNo in the readable FillFormFields).
    internal static class InstanceHolder1452
    {
        public static string Invoke(F4473 form) => form.vNICSCheckNo;
    }
}
