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
    // Helper call of the 4473 seller window: the 4473's buyer's birth date (the summary splits it into month, day, year; the buyer's age is counted from it) (DOB), shown on the seller's summary page.
    internal static class InstanceHolder076
    {
        public static DateTime Invoke(F4473 form) => form.DOB;
    }
}
