using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: closes a window.
    internal static class FormCloser
    {
        public static void Call(Form form) => form.Close();
    }
}
