using System;

namespace Singletons
{
    /// <summary>
    /// Shows a message box (text, caption, buttons, icon).
    /// </summary>
    internal static partial class MesaHolder
    {
        public static System.Windows.Forms.DialogResult Call(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon) { return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon); }
        public static System.Windows.Forms.DialogResult Invoke(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon) { return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon); }
    }
}
