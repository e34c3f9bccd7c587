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
    // Helper call of the 4473 seller window: stores the 4473's qualifying event's city, state and ZIP (Event_CityStateZip).
    internal static class SingletonHolder0563
    {
        public static void Invoke(F4473 form, string value) => form.Event_CityStateZip = value;
    }
}
