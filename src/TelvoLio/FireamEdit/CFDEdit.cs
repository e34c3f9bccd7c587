using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// The "CFD" window (the main window's dealer licence command opens it). No line of the first commit names what it
    /// shows or edits (no table, column or statement of CFD numbers), so it has no content (named in the README).
    /// </summary>
    public class CFDEdit : OfficeForm
    {
        public CFDEdit()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(800, 560);
            Name = "CFDEdit";
            StartPosition = FormStartPosition.CenterParent;
            Text = "CFD";
            ResumeLayout(false);
        }
    }
}
