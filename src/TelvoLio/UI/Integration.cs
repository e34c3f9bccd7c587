using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.UI
{
    /// <summary>
    /// The "Integration" window the main window opens maximized. No line of the first commit ties it to a table, column or
    /// setting (the integration host and port Global reads are not named with it), so it has no content (named in the README).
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
