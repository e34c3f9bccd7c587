namespace Singletons
{
    // Helper call: sets the line colour of the PDF page (as CustomerPdfExporter.FillFormFields).
    internal static partial class SharedHolder46
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, double red, double green, double blue) => pdf.SetLineColor(red, green, blue);
    }
}
