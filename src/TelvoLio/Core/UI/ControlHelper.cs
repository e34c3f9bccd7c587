using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    public static class ControlHelper
    {
        public static DialogResult ShowMessageBox(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }
    }
}
