using System;
using System.Data;
using DevComponents.DotNetBar.SuperGrid;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    // Helper call of the 4473 seller window: removes the 4473's status row (DataAccess.DeleteStatus by the 4473's id); true when it was there.
    internal static class SingletonHolder0352
    {
        public static bool Invoke(DataAccess dataAccess, int f4473Id) => dataAccess.DeleteStatus(f4473Id);
    }
}
