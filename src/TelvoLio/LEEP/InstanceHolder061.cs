using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets the 4473's transfer status (TransferStatus, as the readable check handler of the default window keeps its session state).
    internal static class InstanceHolder061
    {
        public static void Invoke(F4473 form, int status) => form.TransferStatus = status;
    }
}
