using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: puts the caret of a text box at a position.
    internal static class TextSelectionSetter
    {
        public static void Invoke(TextBoxBase textBox, int position) => textBox.SelectionStart = position;
    }
}
