using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: asks the user (MessageBox.Show(text, caption, buttons, icon, default button) in the readable windows).
    internal static class Sentinel131
    {
        public static DialogResult Call(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Invoke(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }
}
