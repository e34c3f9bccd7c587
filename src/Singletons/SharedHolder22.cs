namespace Singletons
{
    // Helper call: loads a PDF file (with its password).
    internal static partial class SharedHolder22
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string fileName, string password) => pdf.LoadFromFile(fileName, password);
        public static int Invoke(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string fileName, string password) => pdf.LoadFromFile(fileName, password);
    }
}
