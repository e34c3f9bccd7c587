using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Notifications
{
    /// <summary>
    /// The "Add Notice" window the main window opens. No line of the first commit names a store of notices, so it has no
    /// content (named in the README).
    /// </summary>
    public class AddNotice : OfficeForm
    {
        public AddNotice()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(800, 560);
            Name = "AddNotice";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add Notice";
            ResumeLayout(false);
        }
    }
}
