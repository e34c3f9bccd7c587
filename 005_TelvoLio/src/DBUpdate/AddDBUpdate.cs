using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.DBUpdate
{
    /// <summary>
    /// The "Add Database Update" window opened from the main window. The project holds no more of it than its
    /// callers show (constructor, Show); its content is still to be written.
    /// </summary>
    public class AddDBUpdate : OfficeForm
    {
        public AddDBUpdate()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(800, 560);
            Name = "AddDBUpdate";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add Database Update";
            ResumeLayout(false);
        }
    }
}
