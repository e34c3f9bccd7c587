using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// The "CFLC" window opened from the main window. The project holds no more of it than its
    /// callers show (constructor, Show); its content is still to be written.
    /// </summary>
    public class CFLCEdit : OfficeForm
    {
        public CFLCEdit()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(800, 560);
            Name = "CFLCEdit";
            StartPosition = FormStartPosition.CenterParent;
            Text = "CFLC";
            ResumeLayout(false);
        }
    }
}
