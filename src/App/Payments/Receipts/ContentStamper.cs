namespace App.Payments.Receipts
{
    // Helper call: encrypts the loaded PDF with owner and user passwords, strength and permissions
    // (PDFLibrary.Encrypt), as the disposition packet is encrypted before it is saved.
    internal static class ContentStamper
    {
        public static int Call(DebenuPDFLibraryDLL1011.PDFLibrary library, string owner, string user, int strength, int permissions)
            => library.Encrypt(owner, user, strength, permissions);
    }
}
