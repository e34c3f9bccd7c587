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
        public static void c65b74b6c807321bdb9bcf4bd96232f9a(F4473 form, DateTime date) => form.TransferDate = date;
    }
}
