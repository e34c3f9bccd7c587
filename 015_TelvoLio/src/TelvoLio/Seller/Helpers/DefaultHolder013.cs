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
    // Helper call of the 4473 seller window: target not known from its callers (throws).
    internal static class DefaultHolder013
    {
        public static bool c65b74b6c807321bdb9bcf4bd96232f9a(TempFirearm_Model firearm, int id) => throw new NotSupportedException("helper call DefaultHolder013: its target is not known from its callers");
    }
}
