namespace Singletons
{
    // Helper call: sets the coordinate origin of the PDF page (as CustomerPdfExporter.FillFormFields).
    internal static partial class SelfInstanceHolder069
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, int origin) => pdf.SetOrigin(origin);
        public static int Invoke(DebenuPDFLibraryDLL1011.PDFLibrary pdf, int origin) => pdf.SetOrigin(origin);
    }
}
