using System;

namespace Singletons
{
    /// <summary>
    /// Shows a message box (text, caption, buttons, icon, default button).
    /// </summary>
    internal static partial class SelfHolder047
    {
        public static System.Windows.Forms.DialogResult Call(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton) { return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static System.Windows.Forms.DialogResult Execute(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton) { return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static System.Windows.Forms.DialogResult Invoke(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton) { return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton); }
    }
}
