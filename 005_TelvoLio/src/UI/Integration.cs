using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.UI
{
    /// <summary>
    /// The "Integration" window opened from the main window. The project holds no more of it than its
    /// callers show (constructor, Show); its content is still to be written.
    /// </summary>
    public class Integration : OfficeForm
    {
        public Integration()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(800, 560);
            Name = "Integration";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Integration";
            ResumeLayout(false);
        }
    }
}
