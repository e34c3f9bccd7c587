using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: gives a print preview dialog the document it shows.
    internal static class PrintDocumentBinder
    {
        public static void Invoke(PrintPreviewDialog dialog, PrintDocument document) => dialog.Document = document;
    }
}
