namespace Singletons
{
    // Helper call: sets the page size of the PDF document by paper name (as CustomerPdfExporter.FillFormFields).
    internal static partial class SingletonHolder109
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string paperName) => pdf.SetPageSize(paperName);
    }
}
