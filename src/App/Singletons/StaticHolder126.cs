using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: checks or clears a check box.
    internal static class StaticHolder126
    {
        public static void Invoke(CheckBox checkBox, bool value) => checkBox.Checked = value;
        public static void Call(CheckBox checkBox, bool value) => checkBox.Checked = value;
    }
}
