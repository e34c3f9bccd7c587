using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Notifications
{
    /// <summary>
    /// The "Notices" window the main window opens (its Notices command, and at start when notices are shown), given
    /// the program's name or the store's id and a flag. No line of the first commit names what it lists or edits (no
    /// table, column or statement of notices), so it has no content (named in the README).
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
