using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: records a check status on the 4473 (dataAccess.UpdateNICSStatus in the readable windows).
    internal static class InstanceHolder069
    {
        public static bool Call(DataAccess data, int id, int status, string statusText, DateTime date) => data.UpdateNICSStatus(id, status, statusText, date);
        public static bool Invoke(DataAccess data, int id, int status, string statusText, DateTime date) => data.UpdateNICSStatus(id, status, statusText, date);
    }
}
