namespace Singletons
{
    /// <summary>
    /// Opens a file with a mode, access and sharing. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class SingletonHolder1094
    {
        public static System.IO.FileStream Call(System.IO.FileInfo file, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share) { return file.Open(mode, access, share); }
    }
}
