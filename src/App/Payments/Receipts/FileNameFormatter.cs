namespace App.Payments.Receipts
{
    // Helper call: joins folder, subfolder, name and extension of a saved receipt (string concatenation).
    internal static class FileNameFormatter
    {
        public static string Invoke(string folder, string subFolder, string name, string extension) => string.Concat(folder, subFolder, name, extension);
    }
}
