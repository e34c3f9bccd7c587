using System;

namespace App.Singletons
{
    // Helper call: what Manual4473 does with the control that raised the event. What it does is not known from its callers, so it says so when called.
    internal static class DepotHolder
    {
        public static void Call(TelvoLio.Form4473.Manual4473 form, System.Windows.Forms.Control control, bool a, bool b, bool c, bool d) => throw new NotSupportedException("helper call DepotHolder.Call: its target is not known from its callers");
    }
}
