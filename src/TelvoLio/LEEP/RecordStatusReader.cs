using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's transfer status (TransferStatus in the readable transfer handler).
    internal static class RecordStatusReader
    {
        public static int Invoke(F4473 form) => form.TransferStatus;
    }
}
