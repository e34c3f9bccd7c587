using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: empties the given text boxes.
    internal static class Controller
    {
        public static void ClearTextBoxes(params Control[] boxes) { foreach (Control box in boxes) box.Text = string.Empty; }
    }
}
