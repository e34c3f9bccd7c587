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
    // Helper call of the 4473 seller window: stores the 4473's qualifying event's address (Event_Address).
    internal static class InstanceHolder074
    {
        public static void Invoke(F4473 form, string value) => form.Event_Address = value;
    }
}
