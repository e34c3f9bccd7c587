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
    // Helper call of the 4473 seller window: the transfer firearm row (CTFirearm) of a firearm, as the transfer form reads it.
    internal static class TempFirearmRepository
    {
        public static CTTempFirearm_Model Invoke(DataAccess dataAccess, int firearmId) => dataAccess.GetCTFirearmById(firearmId);
    }
}
