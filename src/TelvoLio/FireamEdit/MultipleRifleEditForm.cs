using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// The "Multiple Rifles" window the main window opens. The first commit's "Multiple Rifles List" members (DBConnect.MFG)
    /// call MFG procedures whose bodies and table it does not hold, and none lists rows, so it has no content (named in the README).
    /// </summary>
    public class MultipleRifleEditForm : OfficeForm
    {
        public MultipleRifleEditForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(800, 560);
            Name = "MultipleRifleEditForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Multiple Rifles";
            ResumeLayout(false);
        }
    }
}
