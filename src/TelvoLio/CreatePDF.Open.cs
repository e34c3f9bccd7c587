using System.Diagnostics;

namespace TelvoLio
{
    public partial class CreatePDF
    {
        /// <summary>Opens a saved PDF in the application its file type is associated with (createForm23's last step).</summary>
        private void openPDF(string fileName)
        {
            Process.Start(fileName ?? "");
        }
    }
}
