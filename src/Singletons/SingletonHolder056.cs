namespace Singletons
{
    // Helper call: fills a PDF form field by its title.
    internal static partial class SingletonHolder056
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string title, string value) => pdf.SetFormFieldValueByTitle(title, value);
        public static int Invoke(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string title, string value) => pdf.SetFormFieldValueByTitle(title, value);
    }
}
