using System.Drawing;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;

namespace TelvoLio.Backups
{
    /// <summary>The colour the program's windows take (written from the restore window, its caller).</summary>
    public static class UIData
    {
        /// <summary>The colour of the program's main window, or the window's own when none is open.</summary>
        public static Color FormColor(Form form)
        {
            Form main = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is TelvoLio.Core.UI.RibbonFormMain);
            return main != null ? main.BackColor : form.BackColor;
        }

        public static void FormColor(Form form, Color color)
        {
            form.BackColor = color;
        }
    }

    /// <summary>The program's backup service (BraroTor, installed under that name), which restores the backups.</summary>
    public static class FFLService
    {
        public static ServiceController GetService()
        {
            return new ServiceController("BraroTor");
        }

        /// <summary>Starts the service again when it is stopped (a restore stops it).</summary>
        public static void PokeService(ServiceController service)
        {
            service.Refresh();
            if (service.Status == ServiceControllerStatus.Stopped)
                service.Start();
        }
    }

    /// <summary>
    /// The restore window's error-tracking messages. The tracking service's account is not shipped, so each message is
    /// written to the program's own log instead.
    /// </summary>
    public static class Sentry
    {
        public static void CaptureMessage(string message)
        {
            TelvoLio.ErrorLogger.AddtoLog(message);
        }
    }
}
