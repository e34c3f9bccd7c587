namespace Singletons
{
    // Helper call: saves the PDF document to a file.
    internal static partial class SelfInstanceHolder035
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string fileName) => pdf.SaveToFile(fileName);
        public static int Invoke(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string fileName) => pdf.SaveToFile(fileName);
    }
}
