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
    // Helper call of the 4473 seller window: selects the date part's text before it takes the focus.
    internal static class Sentinel76
    {
        public static void Invoke(ComboBoxDate box) => box.SelectAll();
    }
}
