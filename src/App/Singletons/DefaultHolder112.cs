using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: a combo box's items.
    internal static class DefaultHolder112
    {
        public static ComboBox.ObjectCollection Invoke(ComboBox comboBox) => comboBox.Items;
    }
}
