using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: a control's parent.
    internal static class Sentinel59
    {
        public static Control Invoke(Control control) => control.Parent;
    }
}
