using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: sets a control's text.
    internal static class TextSetter
    {
        public static void Invoke(Control control, string text) => control.Text = text;
        public static void Set(Control control, string text) => control.Text = text;
    }
}
