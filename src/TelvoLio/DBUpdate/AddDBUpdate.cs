using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.DBUpdate
{
    /// <summary>
    /// The "Add Database Update" window the main window opens. The update rows' statements and columns stand in a hidden
    /// table, so no line of the first commit names what it edits and it has no content (named in the README).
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
