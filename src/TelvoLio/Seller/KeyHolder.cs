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
    // Helper call of the 4473 seller window: the 4473's id (its key: the firearms and checks of the 4473 are read by it).
    internal static class KeyHolder
    {
        public static int Invoke(F4473 form) => form.id;
    }
}
