namespace Singletons
{
    /// <summary>
    /// The number of the document's form fields. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class InstanceHolder0143
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf) { return pdf.FormFieldCount(); }
    }
}
