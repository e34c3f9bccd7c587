using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the ID type row of the 4473 (DataAccess.GetNICSIdType).
    internal static class SingletonHolder732
    {
        public static NICS_ID_Model Invoke(DataAccess data, int id) => data.GetNICSIdType(id);
    }
}
