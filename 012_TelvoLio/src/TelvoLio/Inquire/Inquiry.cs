using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Inquire
{
    /// <summary>
    /// The newer inquiry window, chosen over OldInquiry by the AcquireIndividual setting. The
    /// project holds no more of it than its callers show (a constructor taking the same session
    /// values as OldInquiry); its content is still to be written.
    /// </summary>
    public partial class Inquiry : OfficeForm
    {
        public Inquiry(bool UseDROS, string Restored, bool DYMO)
        {
            SuspendLayout();
            ClientSize = new Size(1000, 600);
            Name = "Inquiry";
            Text = "Inquiry";
            ResumeLayout(false);
        }
    }
}
