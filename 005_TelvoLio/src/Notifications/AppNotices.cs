using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Notifications
{
    /// <summary>
    /// The "Notices" window opened from the main window. The project holds no more of it than its
    /// callers show (constructor, Show); its content is still to be written.
    /// </summary>
    public class AppNotices : OfficeForm
    {
        public AppNotices(int companyId, bool createntf)
        {
            InitializeComponent();
        }

        public AppNotices(string appName, bool createntf)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(800, 560);
            Name = "AppNotices";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Notices";
            ResumeLayout(false);
        }
    }
}
