using System.Windows.Forms;

namespace TelvoLio
{
    /// <summary>
    /// Shows an error to the user and writes it to the error log; a closing error ends the program.
    /// </summary>
    public static class ErrorMessaging
    {
        public static void showErrorMessage(string message, string caption, ErrorSeverity severity)
        {
            ErrorLog.Write(message, caption, (int)severity);
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (severity == ErrorSeverity.ApplicationWillClose)
            {
                Application.Exit();
            }
        }
    }
}
