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

        /// <summary>Writes an error to the error log.</summary>
        public static void LogError(string message, string caption, int eventId)
        {
            ErrorLog.Write(message, caption, eventId);
        }

        /// <summary>True when a network connection is up.</summary>
        public static bool InternetAvailable()
        {
            return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>Shows the options window's transaction number fields again after its switch changed.</summary>
        public static void UpdateRMLastNFARefNumField(TelvoLio.Option.OptionsForm form)
        {
            form.SetTransNumberDisplay();
        }
    }
}
