namespace Singletons
{
    /// <summary>
    /// A special folder's path. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class FolderLocator
    {
        public static string Invoke(System.Environment.SpecialFolder folder) { return System.Environment.GetFolderPath(folder); }
        public static string Call(System.Environment.SpecialFolder folder) { return System.Environment.GetFolderPath(folder); }
    }
}
