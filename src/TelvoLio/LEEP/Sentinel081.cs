using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the ATF firearm type of a firearm type (DBConnect.GetATFFirearmType).
    internal static class Sentinel081
    {
        public static string c65b74b6c807321bdb9bcf4bd96232f9a(DataAccess data, string firearmType) => new DBConnect().GetATFFirearmType(firearmType);
        public static string Invoke(DataAccess data, string firearmType) => new DBConnect().GetATFFirearmType(firearmType);
    }
}
