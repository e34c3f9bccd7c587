namespace Singletons
{
    /// <summary>
    /// Encrypts the document with owner and user passwords, a strength and permissions. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class InstanceHolder1369
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string owner, string user, int strength, int permissions) { return pdf.EncryptWithPermissions(owner, user, strength, permissions); }
    }
}
