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
    // Helper call of the 4473 seller window: the ATF firearm type's key.
    internal static class StaticHolder59
    {
        public static int Invoke(ATFFirearmType_Model firearmType) => firearmType.FirearmTypeKey;
    }
}
