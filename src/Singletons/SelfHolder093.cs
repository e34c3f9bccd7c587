namespace Singletons
{
    /// <summary>
    /// Loads the PDF library from its file. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class SelfHolder093
    {
        public static DebenuPDFLibraryDLL1011.PDFLibrary Invoke(string dllFileName) { return new DebenuPDFLibraryDLL1011.PDFLibrary(dllFileName); }
    }
}
