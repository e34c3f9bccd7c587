using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// The "Inventory ID" window opened from the main window. The project holds no more of it than its
    /// callers show (constructor, Show); its content is still to be written.
    /// </summary>
    public class InventoryIDEdit : OfficeForm
    {
        public InventoryIDEdit()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(800, 560);
            Name = "InventoryIDEdit";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Inventory ID";
            ResumeLayout(false);
        }
    }
}
