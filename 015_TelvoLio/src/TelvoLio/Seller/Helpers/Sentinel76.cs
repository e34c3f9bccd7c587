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
    internal static class Sentinel76
    {
        public static void Invoke(ComboBoxDate box) => throw new NotSupportedException("helper call Sentinel76: its target is not known from its callers");
    }
}
