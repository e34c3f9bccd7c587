using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.OutsideProcesses
{
    /// <summary>
    /// The "Outside Process Items" window (the ribbon's Outside Items command and ManProcessEdit open it). No line of
    /// the first commit names what it lists or edits (no table, column or statement of outside-process items), so it
    /// has no content (named in the README).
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
