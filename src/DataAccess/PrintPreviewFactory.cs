using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: a new print preview dialog.
    internal static class PrintPreviewFactory
    {
        public static PrintPreviewDialog Create() => new PrintPreviewDialog();
    }
}
