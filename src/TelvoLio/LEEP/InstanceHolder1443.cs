using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets the 4473's transfer date (TransferDate in the readable transfer handler).
    internal static class InstanceHolder1443
    {
        public static void Invoke(F4473 form, DateTime date) => form.TransferDate = date;
    }
}
