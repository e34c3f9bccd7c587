using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the raw NICS response time as the check form shows it (the stored text).
    internal static class SelfHolder011
    {
        public static string Invoke(DataAccess data, string rawTime) => rawTime;
    }
}
