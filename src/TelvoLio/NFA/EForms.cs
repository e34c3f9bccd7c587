using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.NFA
{
    /// <summary>
    /// The "eForms" window of the main window's NFA tab, given the database path. No line of the first commit names
    /// what it shows or edits (no table, column or statement of eForms), so it has no content (named in the README).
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
