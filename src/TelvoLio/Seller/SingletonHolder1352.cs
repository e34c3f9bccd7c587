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
    // Helper call of the 4473 seller window: the 4473's answer to question 21.j (Q21J), shown on the seller's summary page.
    internal static class SingletonHolder1352
    {
        public static int? Invoke(F4473 form) => form.Q21J;
        public static DateTime Call() => DateTime.Now;  // as in src/TelvoLio/NFA/SingletonHolder1352.cs
        public static DateTime Execute() => DateTime.Now;  // as in src/TelvoLio/NFA/SingletonHolder1352.cs
        public static DateTime InvokeStatic() => DateTime.Now;  // as in src/TelvoLio/NFA/SingletonHolder1352.cs
    }
}
