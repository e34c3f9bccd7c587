using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: a control's text.
    internal static class SingletonHolder143
    {
        public static string Invoke(Control control) => control.Text;
    }
}
