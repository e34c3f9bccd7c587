using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: sets a control's text.
    internal static class SingletonHolder060
    {
        public static void Invoke(Control control, string text) => control.Text = text;
    }
}
