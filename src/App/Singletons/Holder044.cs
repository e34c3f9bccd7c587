using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: whether a check box is checked.
    internal static class Holder044
    {
        public static bool Invoke(CheckBox checkBox) => checkBox.Checked;
    }
}
