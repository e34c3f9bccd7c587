using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.OutsideProcesses
{
    /// <summary>
    /// The "Outside Process Items" window opened from the main window. The project holds no more of it than its
    /// callers show (constructor, Show); its content is still to be written.
    /// </summary>
    public class ManageOutSideProcessItems : OfficeForm
    {
        public ManageOutSideProcessItems()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(800, 560);
            Name = "ManageOutSideProcessItems";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Outside Process Items";
            ResumeLayout(false);
        }
    }
}
