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
    internal static class Sentinel132
    {
        public static string Invoke(ATFFirearmType_Model firearmType) => throw new NotSupportedException("helper call Sentinel132: its target is not known from its callers");
    }
}
