namespace App.Payments.Receipts
{
    // Helper call: whether a folder exists.
    internal static class DirectoryGateway
    {
        public static bool Invoke(string path) => System.IO.Directory.Exists(path);
    }
}
