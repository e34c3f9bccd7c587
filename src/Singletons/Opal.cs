namespace Singletons
{
    /// <summary>
    /// Merges a loaded document into the selected one. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class Opal
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, int documentId) { return pdf.MergeDocument(documentId); }
    }
}
