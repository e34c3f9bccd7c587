using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets the 4473's retry count (Retry, as the readable Premium window does at the same place).
    internal static class InstanceHolder1252
    {
        public static void Invoke(F4473 form, int retry) => form.Retry = retry;
    }
}
