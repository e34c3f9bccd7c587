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
    // Helper call of the 4473 seller window: the 4473's ID expiration date (Id_ExpDate), carried over as the permit's expiration.
    internal static class DefaultHolder026
    {
        public static DateTime Invoke(F4473 form) => form.Id_ExpDate;
    }
}
