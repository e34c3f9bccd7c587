using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: a combo box's selected index.
    internal static class SingletonHolder0302
    {
        public static int Invoke(ComboBox comboBox) => comboBox.SelectedIndex;
    }
}
