using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: selects a combo box entry by value.
    internal static class SingletonHolder038
    {
        public static void Invoke(ListControl comboBox, object value) => comboBox.SelectedValue = value;
    }
}
