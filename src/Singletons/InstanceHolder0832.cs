namespace Singletons
{
    /// <summary>
    /// Unlocks the PDF library with a key (the vendor's licence check; the stand-in accepts none). Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class InstanceHolder0832
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string key) { return pdf.UnlockKey(key); }
    }
}
