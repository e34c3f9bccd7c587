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
    // Helper call of the 4473 seller window: marks the combo as being filled (IsLoading), so its list refill raises no selection change.
    internal static class SingletonHolder0462
    {
        public static void Invoke(ComboBoxBase box, bool value) => box.IsLoading = value;
    }
}
