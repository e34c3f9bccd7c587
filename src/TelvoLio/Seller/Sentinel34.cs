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
    // Helper call of the 4473 seller window: the firearms put on the 4473 (its TempFirearm rows).
    internal static class Sentinel34
    {
        public static List<TempFirearm_Model> Invoke(DataAccess dataAccess, int f4473Id) => dataAccess.GetTempFirearmsByID(f4473Id);
    }
}
