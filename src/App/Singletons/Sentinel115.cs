using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: takes a handler off a combo box's text change (the hair colour box's second handler; see SingletonHolder1152).
    internal static class Sentinel115
    {
        public static void Invoke(ComboBox comboBox, EventHandler handler) => comboBox.TextChanged -= handler;
    }
}
