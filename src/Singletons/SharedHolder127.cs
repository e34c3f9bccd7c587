namespace Singletons
{
    // Helper call: draws a box on the PDF page (as CustomerPdfExporter.FillFormFields).
    internal static partial class SharedHolder127
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, double left, double top, double width, double height, int options) => pdf.DrawBox(left, top, width, height, options);
    }
}
