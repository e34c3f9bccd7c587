namespace App.Payments.Receipts
{
    // Helper call: deletes one page of the loaded PDF.
    internal static class PageDeleter
    {
        public static void Call(DebenuPDFLibraryDLL1011.PDFLibrary library, int page) => library.DeletePage(page);
    }
}
