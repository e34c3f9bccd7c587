using System.Windows.Forms;

namespace TelvoLio
{
    /// <summary>
    /// Shows a message to the user.
    /// </summary>
    public static class ffl_messagebox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }
    }
}
