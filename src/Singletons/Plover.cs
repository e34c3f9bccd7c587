namespace Singletons
{
    /// <summary>
    /// Saves the selected document to a file. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class Plover
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string fileName) { return pdf.SaveToFile(fileName); }
    }
}
