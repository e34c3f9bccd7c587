using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: whether a check box is checked.
    internal static class Marker048
    {
        public static bool Invoke(CheckBox checkBox) => checkBox.Checked;
    }
}
