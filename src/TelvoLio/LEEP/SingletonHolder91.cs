using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets the 4473's transfer status (TransferStatus; the readable Premium window sets its status at the same place).
    internal static class SingletonHolder91
    {
        public static void Invoke(F4473 form, int status) => form.TransferStatus = status;
    }
}
