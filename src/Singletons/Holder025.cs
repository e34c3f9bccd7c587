namespace Singletons
{
    /// <summary>
    /// Whether a file exists. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class Holder025
    {
        public static bool Invoke(string path) { return System.IO.File.Exists(path); }
    }
}
