using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: a combo box's selected position.
    internal static class Holder011
    {
        public static int Invoke(ComboBox comboBox) => comboBox.SelectedIndex;
    }
}
