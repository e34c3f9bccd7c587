using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: attaches a handler to a combo box's selection change.
    internal static class DialogHolder
    {
        public static void Invoke(ComboBox comboBox, EventHandler handler) => comboBox.SelectedIndexChanged += handler;
    }
}
