using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// The "Multiple Rifles" window opened from the main window. The project holds no more of it than its
    /// callers show (constructor, Show); its content is still to be written.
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
