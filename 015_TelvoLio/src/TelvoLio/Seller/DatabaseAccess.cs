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

        /// <summary>The status record of a transfer: its query is not shipped (the callers do not show the table).</summary>
        public static Status_Model GetStatus(DataAccess dataAccess, int transferId)
        {
            throw new NotSupportedException("DatabaseAccess.GetStatus: its query is not shipped");
        }
    }
}
