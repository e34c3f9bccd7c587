namespace App.Payments.Receipts
{
    // Helper call: the permission flags of an encrypted PDF (PDFLibrary.EncodePermissions), as the
    // disposition packet encodes them before it encrypts.
    internal static class RectangleFactory
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary library, int canPrint, int canChange, int canCopy, int canAddNotes, int canFillFields, int canCopyAccess, int canAssemble, int canPrintFull)
            => library.EncodePermissions(canPrint, canChange, canCopy, canAddNotes, canFillFields, canCopyAccess, canAssemble, canPrintFull);
    }
}
