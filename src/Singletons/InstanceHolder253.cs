namespace Singletons
{
    /// <summary>
    /// Selects a loaded document. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class InstanceHolder253
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, int documentId) { return pdf.SelectDocument(documentId); }
    }
}
