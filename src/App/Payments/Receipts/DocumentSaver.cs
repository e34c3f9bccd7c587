namespace App.Payments.Receipts
{
    // Helper call: saves the loaded PDF to a file.
    internal static class DocumentSaver
    {
        public static void Call(DebenuPDFLibraryDLL1011.PDFLibrary library, string fileName) => library.SaveToFile(fileName);
    }
}
