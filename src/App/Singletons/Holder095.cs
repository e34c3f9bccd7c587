using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: selects a combo box entry by position.
    internal static class Holder095
    {
        public static void Invoke(ComboBox comboBox, int index) => comboBox.SelectedIndex = index;
    }
}
