using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>
    /// The status rows the three grids of the 4473 seller window show, selected by personnel type or
    /// lookup name. The query is not shipped and the callers do not show its table.
    /// </summary>
    internal static class StatusProcedure
    {
        public static List<Status_Model> ReadIndexedByDatabase(DataAccess dataAccess, params int[] keys)
        {
            throw new NotSupportedException("StatusProcedure.ReadIndexedByDatabase: its query is not shipped");
        }
    }
}
