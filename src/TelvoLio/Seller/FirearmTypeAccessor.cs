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
    // Helper call of the 4473 seller window (F4473Seller).
    internal static class FirearmTypeAccessor
    {
        public static string Invoke(TempFirearm_Model firearm) => firearm.FirearmType;
    }
}
