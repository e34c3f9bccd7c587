using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Sandbox
{
    /// <summary>
    /// The "Concept" window opened from the main window. The project holds no more of it than its
    /// callers show (constructor, Show); its content is still to be written.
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
