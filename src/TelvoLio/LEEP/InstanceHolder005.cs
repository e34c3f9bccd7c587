using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the transferor's licence number (TransferrorRABDLicenseNo, as the readable FillFormFields passes it).
    internal static class InstanceHolder005
    {
        public static string Invoke(F4473 form) => form.TransferrorRABDLicenseNo;
    }
}
