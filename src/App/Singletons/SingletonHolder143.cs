using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: a control's text.
    internal static class SingletonHolder143
    {
        public static string Invoke(Control control) => control.Text;
        public static string c65b74b6c807321bdb9bcf4bd96232f9a(Control control) => control.Text;
    }
}
