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
    // Helper call of the 4473 seller window: sets the changed date part's parameters (ComboBoxDate.SetComboParameters).
    internal static class DefaultHolder078
    {
        public static void Invoke(ComboBoxDate box) => box.SetComboParameters();
    }
}
