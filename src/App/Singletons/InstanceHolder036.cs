using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: lets the window process its pending messages.
    internal static class InstanceHolder036
    {
        public static void Call() => Application.DoEvents();
    }
}
