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
    // Helper call of the 4473 seller window: the 4473's ID type (Id_Type), joined to the issuing state as the permit's state and type.
    internal static class Holder064
    {
        public static string Invoke(F4473 form) => form.Id_Type;
    }
}
