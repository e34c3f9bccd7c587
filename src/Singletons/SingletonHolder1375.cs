using System;

namespace Singletons
{
    /// <summary>
    /// Shows a message (text, caption).
    /// </summary>
    internal static partial class SingletonHolder1375
    {
        public static System.Windows.Forms.DialogResult Call(string text, string caption) { return System.Windows.Forms.MessageBox.Show(text, caption); }
        public static System.Windows.Forms.DialogResult Invoke(string text, string caption) { return System.Windows.Forms.MessageBox.Show(text, caption); }
        public static System.Windows.Forms.DialogResult Run(string text, string caption) { return System.Windows.Forms.MessageBox.Show(text, caption); }
    }
}
