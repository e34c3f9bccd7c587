using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Acquire
{
    /// <summary>
    /// The acquisition window: hosts the acquisition entry control, AcquireManUC for a
    /// manufacturer's installation and AcquireUC otherwise.
    /// </summary>
    public class BaseForm : OfficeForm
    {
        private readonly UserControl entry;

        public BaseForm()
        {
            SuspendLayout();
            entry = Global._Manufacturing ? new AcquireManUC(this) : new AcquireUC();
            entry.Dock = DockStyle.Fill;
            Controls.Add(entry);
            ClientSize = new Size(1000, 640);
            Name = "BaseForm";
            Text = "Acquisitions";
            ResumeLayout(false);
        }
    }
}
