using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: sets a control's anchoring.
    internal static class SingletonHolder0203
    {
        public static void Invoke(Control control, AnchorStyles anchor) => control.Anchor = anchor;
    }
}
