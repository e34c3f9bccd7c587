using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Sandbox
{
    /// <summary>
    /// The "Concept" window of the main window's Tools tab. No line of the first commit names what it shows or edits,
    /// so it has no content (named in the README).
    /// </summary>
    public class Concept1 : OfficeForm
    {
        public Concept1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(800, 560);
            Name = "Concept1";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Concept";
            ResumeLayout(false);
        }
    }
}
