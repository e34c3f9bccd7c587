using System;

namespace App.Singletons
{
    // Helper call: moves the focus from the control that raised the key event to the next control of
    // Manual4473 (Form.SelectNextControl: forward, tab stops only, nested, wrap).
    internal static class DepotHolder
    {
        public static void Call(TelvoLio.Form4473.Manual4473 form, System.Windows.Forms.Control control, bool forward, bool tabStopOnly, bool nested, bool wrap) => form.SelectNextControl(control, forward, tabStopOnly, nested, wrap);
    }
}
