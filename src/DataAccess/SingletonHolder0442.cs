using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: moves the input focus to a control; the result tells whether it took the focus.
    internal static class SingletonHolder0442
    {
        public static bool Invoke(Control control) => control.Focus();
        public static bool Call(Control control) => control.Focus();
        public static bool Apply(Control control) => control.Focus();
        public static bool Execute(Control control) => control.Focus();
        public static bool Activate(Control control) => control.Focus();
    }
}
