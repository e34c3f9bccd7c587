using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the selected value of a drop-down.
    internal static class SingletonHolder113
    {
        public static object Invoke(ComboBox combo) => combo.SelectedValue;
    }
}
