using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: whether the transferor attempts to obtain (F4473TransferorAttemptingToObtain in the readable FillFormFields).
    internal static class SharedHolder069
    {
        public static string Invoke(F4473 form) => form.F4473TransferorAttemptingToObtain;
    }
}
