using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: sets a window's state.
    internal static class FormStateSetter
    {
        public static void Invoke(Form form, FormWindowState state) => form.WindowState = state;
    }
}
