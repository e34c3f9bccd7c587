namespace Singletons
{
    /// <summary>
    /// The permissions value of eight permission flags. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class SingletonHolder0034
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, int canPrint, int canChange, int canCopy, int canAddNotes, int canFillFields, int canCopyAccess, int canAssemble, int canPrintFull) { return pdf.EncodePermissions(canPrint, canChange, canCopy, canAddNotes, canFillFields, canCopyAccess, canAssemble, canPrintFull); }
    }
}
