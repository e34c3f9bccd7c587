namespace Singletons
{
    // Helper call: adds one of the PDF library's standard fonts (as CustomerPdfExporter.Facesheet after SetOrigin: AddStandardFont).
    internal static class Holder051
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, int standardFontId) => pdf.AddStandardFont(standardFontId);
    }
}
