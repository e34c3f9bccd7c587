using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: marks the 4473's transfer as proceeding (DataAccess.SetTransferProceed, as the readable Premium window does).
    internal static class InstanceHolder0772
    {
        public static bool Call(DataAccess data, int id) => data.SetTransferProceed(id);
        public static bool Invoke(DataAccess data, int id) => data.SetTransferProceed(id);
    }
}
