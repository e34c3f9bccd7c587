namespace Singletons
{
    // Helper call: encrypts the PDF document on saving, with owner and user passwords, strength and permissions.
    internal static partial class InstanceHolder51
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string owner, string user, int strength, int permissions) => pdf.Encrypt(owner, user, strength, permissions);
        public static int Invoke(DebenuPDFLibraryDLL1011.PDFLibrary pdf, string owner, string user, int strength, int permissions) => pdf.Encrypt(owner, user, strength, permissions);
    }
}
