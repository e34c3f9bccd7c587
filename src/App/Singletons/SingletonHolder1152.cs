using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: takes a handler off a combo box's selection change (Manual4473.WireEvents, before InitializeForm resets
    // the boxes; WireUpEvents puts them back at its end).
    internal static class SingletonHolder1152
    {
        public static void Invoke(ComboBox comboBox, EventHandler handler) => comboBox.SelectedIndexChanged -= handler;
    }
}
