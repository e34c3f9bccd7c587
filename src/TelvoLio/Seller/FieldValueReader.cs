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
    // Helper call of the 4473 seller window: the 4473's buyer's first name (First_Name), shown on the seller's summary page.
    internal static class FieldValueReader
    {
        public static string Invoke(F4473 form) => form.First_Name;
    }
}
