namespace Singletons
{
    /// <summary>
    /// Flattens a form field (its value becomes page content). Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class PageRemover
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, int index) { return pdf.FlattenFormField(index); }
    }
}
