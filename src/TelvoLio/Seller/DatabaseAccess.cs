using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Record reads of the 4473 seller window by transfer id.</summary>
    internal static class DatabaseAccess
    {
        public static CT4473 GetCT4473(DataAccess dataAccess, int transferId)
        {
            return dataAccess.GetCT4473ByID(transferId);
        }

        public static List<TempFirearm_Model> GetTempFirearms(DataAccess dataAccess, int transferId)
        {
            return dataAccess.GetTempFirearmsByID(transferId);
        }

        /// <summary>The status record of the transfer's 4473 (its Status row; the transfer id names the 4473 here as in GetCT4473 and GetTempFirearms).</summary>
        public static Status_Model GetStatus(DataAccess dataAccess, int transferId)
        {
            return dataAccess.GetStatus(transferId);
        }
    }
}
