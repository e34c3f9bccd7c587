using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Notifications
{
    /// <summary>
    /// The "Add Notice" window opened from the main window. The project holds no more of it than its
    /// callers show (constructor, Show); its content is still to be written.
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
