using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: activates a window.
    internal static class FormActivator
    {
        public static void Invoke(Form form) => form.Activate();
    }
}
