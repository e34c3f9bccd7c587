namespace Singletons
{
    // Helper call: the number of pages of the PDF document.
    internal static partial class SingletonHolder0332
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf) => pdf.PageCount();
        public static int Invoke(DebenuPDFLibraryDLL1011.PDFLibrary pdf) => pdf.PageCount();
    }
}
