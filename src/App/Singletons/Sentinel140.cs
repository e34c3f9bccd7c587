using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: selects a range of a text box's text (puts the caret).
    internal static class Sentinel140
    {
        public static void Invoke(TextBoxBase textBox, int start, int length) => textBox.Select(start, length);
    }
}
