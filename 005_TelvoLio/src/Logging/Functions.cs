using System.Windows.Forms;

namespace TelvoLio
{
    /// <summary>
    /// Shows an exception a database call caught and writes it to the error log.
    /// </summary>
    public static partial class Functions
    {
        public static void newShowException(string message, string caption, int eventId)
        {
            ErrorLog.Write(message, caption, eventId);
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
