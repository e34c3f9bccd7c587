using System.Windows.Forms;

namespace TelvoLio
{
    /// <summary>
    /// Shows a database error to the user and writes it to the error log.
    /// </summary>
    public static class MessageBoxer
    {
        public static DialogResult Show(string text, string caption, int eventId)
        {
            ErrorLog.Write(text, caption, eventId);
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
