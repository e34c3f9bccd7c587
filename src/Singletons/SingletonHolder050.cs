namespace Singletons
{
    // Helper call: sets the line width of the PDF page (as CustomerPdfExporter.FillFormFields).
    internal static partial class SingletonHolder050
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, double width) => pdf.SetLineWidth(width);
    }
}
