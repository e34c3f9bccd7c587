namespace Singletons
{
    /// <summary>
    /// Releases the PDF library. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class InstanceHolder1035
    {
        public static void Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf) { pdf.Dispose(); }
    }
}
