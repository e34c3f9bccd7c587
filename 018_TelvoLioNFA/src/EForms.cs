using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.NFA
{
    /// <summary>
    /// The "eForms" window opened from the main window. The project holds no more of it than its
    /// callers show (constructor, Show); its content is still to be written.
    /// </summary>
    public class EForms : OfficeForm
    {
        public EForms(string databasePath)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(800, 560);
            Name = "EForms";
            StartPosition = FormStartPosition.CenterParent;
            Text = "eForms";
            ResumeLayout(false);
        }
    }
}
