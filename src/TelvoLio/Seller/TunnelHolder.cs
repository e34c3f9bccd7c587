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
    // Helper call of the 4473 seller window: stores the 4473's mark: no NICS check because of a valid permit (Permit_NoNICS).
    internal static class TunnelHolder
    {
        public static void Invoke(F4473 form, int value) => form.Permit_NoNICS = value;
    }
}
