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
    internal static class LocalHolder
    {
        public static Image Call() => throw new NotSupportedException("helper call LocalHolder: its target is not known from its callers");
    }
}
