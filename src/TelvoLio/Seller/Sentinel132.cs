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
    // Helper call of the 4473 seller window: the ATF firearm type's name (the name, code, description and label selectors all show it).
    internal static class Sentinel132
    {
        public static string Invoke(ATFFirearmType_Model firearmType) => firearmType.FirearmType;
    }
}
