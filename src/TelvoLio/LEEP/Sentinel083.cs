using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the transferor's residence ZIP code (TransferorResidence_Zip in the readable FillFormFields).
    internal static class Sentinel083
    {
        public static string Invoke(F4473 form) => form.TransferorResidence_Zip;
    }
}
