namespace Singletons
{
    /// <summary>
    /// Sets a PDF form field by its title. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class StaticHolder107
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string title, string value) { return pdf.SetFormFieldValueByTitle(title, value); }
    }
}
