namespace App.Payments.Receipts
{
    // Helper call: creates a folder.
    internal static class DirectoryFactory
    {
        public static void Invoke(string path) => System.IO.Directory.CreateDirectory(path);
    }
}
