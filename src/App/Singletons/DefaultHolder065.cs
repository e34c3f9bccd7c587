using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: attaches a handler to a combo box's text change (the second handler of the hair colour box).
    internal static class DefaultHolder065
    {
        public static void Invoke(ComboBox comboBox, EventHandler handler) => comboBox.TextChanged += handler;
    }
}
