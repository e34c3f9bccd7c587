using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>The store (licensee) record.</summary>
    internal static class StoreProcedure
    {
        public static Store_Model StoreFillByID(DataAccess dataAccess)
        {
            return dataAccess.GetStore();
        }
    }
}
