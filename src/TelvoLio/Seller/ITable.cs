using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Run-time layout help of the 4473 seller window (called from its constructor).</summary>
    internal static class ITable
    {
        /// <summary>Lets the control grow and shrink with the window's height.</summary>
        public static void AdaptVerticalResize(Form form, Control control)
        {
            control.Anchor |= AnchorStyles.Top | AnchorStyles.Bottom;
        }
    }
}
