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
    // Helper call of the 4473 seller window: whether the pending firearm is an NFA item (it carries an NFA sequence, NFAKey); the id is the firearm's own.
    internal static class DefaultHolder013
    {
        public static bool Invoke(TempFirearm_Model firearm, int id) => firearm.NFAKey != 0;
    }
}
