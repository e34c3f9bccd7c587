using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: asks the user with a message box and returns the answer.
    internal static class SingletonHolder57
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            => DevComponents.DotNetBar.MessageBoxEx.Show(text, caption, buttons, icon, defaultButton);
    }
}
