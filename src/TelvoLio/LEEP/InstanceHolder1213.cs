using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets when the state (LEEP) was last checked (DateLEEPCheck, as the readable Premium window does at the same place).
    internal static class InstanceHolder1213
    {
        public static void Invoke(F4473 form, DateTime date) => form.DateLEEPCheck = date;
    }
}
