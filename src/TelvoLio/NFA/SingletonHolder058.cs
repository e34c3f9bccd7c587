using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: shows a message box.
    internal static class SingletonHolder058
    {
        public static DialogResult Call(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }
}
