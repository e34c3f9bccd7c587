namespace Singletons
{
    // Helper call: selects a page of the PDF document.
    internal static partial class PdfPageSelector
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, int page) => pdf.SelectPage(page);
        public static int Invoke(DebenuPDFLibraryDLL1011.PDFLibrary pdf, int page) => pdf.SelectPage(page);
    }
}
