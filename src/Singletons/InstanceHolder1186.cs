namespace Singletons
{
    /// <summary>
    /// The id of the library's selected document. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class InstanceHolder1186
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf) { return pdf.SelectedDocument(); }
    }
}
