using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: moves the focus to a control.
    internal static class SingletonHolder028
    {
        public static void Invoke(Control control) => control.Focus();
    }
}
