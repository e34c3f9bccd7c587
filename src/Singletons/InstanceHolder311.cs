using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Asks the user with a message box.
    /// </summary>
    internal static class InstanceHolder311
    {
        public static DialogResult Run(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }
}
