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
    // Helper call of the 4473 seller window: the checked mark of a yes/no answer (checkbox_checked_18).
    internal static class LocalHolder
    {
        public static Image Call() => TelvoLio.Resources.checkbox_checked_18;
    }
}
