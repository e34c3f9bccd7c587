using System;

namespace Singletons
{
    /// <summary>
    /// Shows a window as a dialog.
    /// </summary>
    internal static partial class Upland
    {
        public static System.Windows.Forms.DialogResult Call(System.Windows.Forms.Form form) { return form.ShowDialog(); }
        public static System.Windows.Forms.DialogResult Invoke(System.Windows.Forms.Form form) { return form.ShowDialog(); }
    }
}
