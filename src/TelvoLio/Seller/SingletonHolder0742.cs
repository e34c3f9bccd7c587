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
    // Helper call of the 4473 seller window: the empty mark of a choice (checkbox_empty).
    internal static class SingletonHolder0742
    {
        public static Image Call() => TelvoLio.Resources.checkbox_empty;
    }
}
