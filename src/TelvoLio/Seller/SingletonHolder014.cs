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
    // Helper call of the 4473 seller window: the 4473's answer to question 21.m.1 (Q21M1), shown on the seller's summary page.
    internal static class SingletonHolder014
    {
        public static int? Invoke(F4473 form) => form.Q21M1;
        public static void Invoke(GridImageEditControl control, ImageSizeMode mode) => control.ImageSizeMode = mode;  // as in src/TelvoLio/NFA/SingletonHolder014.cs
    }
}
