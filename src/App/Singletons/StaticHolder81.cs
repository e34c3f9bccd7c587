using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: shows or hides a control.
    internal static class StaticHolder81
    {
        public static void Invoke(Control control, bool visible) => control.Visible = visible;
    }
}
