namespace App.Payments.Receipts
{
    // Helper call: fills a form field of the loaded PDF by its title.
    internal static class PdfLibraryInvoker
    {
        public static void Call(DebenuPDFLibraryDLL1011.PDFLibrary library, string title, string value) => library.SetFormFieldValueByTitle(title, value);
    }
}
