using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the NICS response state (NICS_ResponseState in the readable FillFormFields).
    internal static class InstanceHolder0463
    {
        public static string Invoke(F4473 form) => form.NICS_ResponseState;
    }
}
