namespace Singletons
{
    /// <summary>
    /// Whether the PDF library loaded. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class Oxlip
    {
        public static bool Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf) { return pdf.LibraryLoaded(); }
    }
}
