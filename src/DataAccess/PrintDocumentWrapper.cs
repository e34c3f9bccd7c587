using System.Drawing.Printing;

namespace DataAccess
{
    // Helper call: the page settings a print document starts each page with.
    internal static class PrintDocumentWrapper
    {
        public static PageSettings Invoke(PrintDocument document) => document.DefaultPageSettings;
    }
}
