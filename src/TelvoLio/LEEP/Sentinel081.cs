using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the ATF firearm type of a firearm type (DBConnect.GetATFFirearmType).
    internal static class Sentinel081
    {
        public static string Invoke(DataAccess data, string firearmType) => new DBConnect().GetATFFirearmType(firearmType);
    }
}
