using System.Windows.Forms;

namespace TelvoLio
{
    /// <summary>
    /// Shows an exception a database call caught and writes it to the error log.
    /// </summary>
    public static class Crud
    {
        public static void ShowExceptionError(string message, string caption, int eventId)
        {
            ErrorLog.Write(message, caption, eventId);
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
