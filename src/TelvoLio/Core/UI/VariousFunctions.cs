using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    public static class VariousFunctions
    {
        /// <summary>Places a window over the middle of another before it is shown.</summary>
        public static void centerWindow(Form window, Form over)
        {
            window.StartPosition = FormStartPosition.Manual;
            Rectangle bounds = over.Bounds;
            window.Location = new Point(bounds.Left + (bounds.Width - window.Width) / 2, bounds.Top + (bounds.Height - window.Height) / 2);
        }

        /// <summary>The customer's account type: the licence type this installation records (Global._LicenseType).</summary>
        public static string getCustomerAccountType()
        {
            return Global._LicenseType;
        }
    }
}
