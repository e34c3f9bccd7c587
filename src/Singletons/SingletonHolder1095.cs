namespace Singletons
{
    /// <summary>
    /// Loads a PDF file into the library. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class SingletonHolder1095
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string fileName, string password) { return pdf.LoadFromFile(fileName, password); }
    }
}
