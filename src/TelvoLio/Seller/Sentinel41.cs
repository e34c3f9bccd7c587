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
    // Helper call of the 4473 seller window: whether the combo's text must match one of its items (MatchRequired).
    internal static class Sentinel41
    {
        public static bool Invoke(ComboBoxBase box) => box.MatchRequired;
    }
}
