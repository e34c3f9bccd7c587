using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: a control's text.
    internal static class SingletonHolder075
    {
        public static string Invoke(Control control) => control.Text;
    }
}
