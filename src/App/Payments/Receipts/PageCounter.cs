namespace App.Payments.Receipts
{
    // Helper call: the page count of the loaded PDF.
    internal static class PageCounter
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary library) => library.PageCount();
    }
}
