using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Shipping
{
    /// <summary>
    /// The "Shipping" window opened from the main window. The project holds no more of it than its
    /// callers show (constructor, Show); its content is still to be written.
    /// </summary>
    public class ShippingManager : OfficeForm
    {
        public ShippingManager()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(800, 560);
            Name = "ShippingManager";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Shipping";
            ResumeLayout(false);
        }
    }
}
