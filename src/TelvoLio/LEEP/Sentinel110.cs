using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the description of the 4473's ID type row.
    internal static class Sentinel110
    {
        public static string Invoke(NICS_ID_Model row) => row.value;
    }
}
