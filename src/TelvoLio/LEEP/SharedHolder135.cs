using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the transferor's name (TransferorName in the readable FillFormFields).
    internal static class SharedHolder135
    {
        public static string Invoke(F4473 form) => form.TransferorName;
    }
}
