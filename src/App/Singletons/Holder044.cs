using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: whether a check box is checked.
    internal static class Holder044
    {
        public static bool c65b74b6c807321bdb9bcf4bd96232f9a(CheckBox checkBox) => checkBox.Checked;
    }
}
