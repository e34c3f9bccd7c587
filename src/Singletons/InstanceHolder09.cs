namespace Singletons
{
    // Helper call: packs the eight permission switches of a PDF document into the value Encrypt takes.
    internal static partial class InstanceHolder09
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, int canPrint, int canChange, int canCopy, int canAddNotes, int canFillFields, int canCopyAccess, int canAssemble, int canPrintFull)
            => pdf.EncodePermissions(canPrint, canChange, canCopy, canAddNotes, canFillFields, canCopyAccess, canAssemble, canPrintFull);
        public static int Invoke(DebenuPDFLibraryDLL1011.PDFLibrary pdf, int canPrint, int canChange, int canCopy, int canAddNotes, int canFillFields, int canCopyAccess, int canAssemble, int canPrintFull)
            => pdf.EncodePermissions(canPrint, canChange, canCopy, canAddNotes, canFillFields, canCopyAccess, canAssemble, canPrintFull);
    }
}
