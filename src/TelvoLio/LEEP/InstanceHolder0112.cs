using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the id of the 4473's ID type row.
    internal static class InstanceHolder0112
    {
        public static int Invoke(NICS_ID_Model row) => row.id;
    }
}
