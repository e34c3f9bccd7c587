using System.Drawing;
using DevComponents.DotNetBar;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// The multiple handgun settings dialog the options window opens (OptionsForm.OpenMultiHandgunDialog). Its own
    /// file is not in the tree and the window uses nothing of it but the dialog itself, so it is a plain dialog.
    /// </summary>
    public class MultiHandgunDialog : OfficeForm
    {
        public MultiHandgunDialog()
        {
            SuspendLayout();
            ClientSize = new Size(420, 240);
            Name = "MultiHandgunDialog";
            Text = "Multiple Handgun Sales";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
