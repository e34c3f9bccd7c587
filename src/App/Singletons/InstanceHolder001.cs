using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: sets a combo box's text.
    internal static class InstanceHolder001
    {
        public static void Invoke(Control comboBox, string text) => comboBox.Text = text;
    }
}
