namespace App.Payments.Receipts
{
    // Helper call: loads a PDF template into the library (1 when it loaded).
    internal static class PdfDocumentOpener
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary library, string fileName, string password) => library.LoadFromFile(fileName, password);
    }
}
