namespace Singletons
{
    /// <summary>
    /// Whether the PDF library is unlocked (its licence check). Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class InstanceHolder025
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf) { return pdf.Unlocked(); }
    }
}
